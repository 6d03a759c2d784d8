-- Sample database "sales_prod" for the Snowflake stand-in (PostgreSQL behind clsPgRelay)
create table customer (id int not null, name varchar(100), email varchar(250), created timestamp not null default clock_timestamp());
create table orders (id int not null, customer_id int not null, status varchar(10) default 'new', amount numeric(10,2) not null, discount numeric(5,2));
create view v_customer_orders as
  select c.name as customer_name, o.amount from customer c join orders o on o.customer_id = c.id where o.amount > 0;
