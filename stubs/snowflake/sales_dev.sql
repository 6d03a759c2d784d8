-- Sample database "sales_dev" for the Snowflake stand-in (PostgreSQL behind clsPgRelay)
create table customer (id int not null, name varchar(100) not null, email varchar(200), created timestamp not null default now());
create table orders (id int not null, customer_id int not null, amount numeric(10,2) not null, status varchar(10) default 'new');
create table audit_log (id int not null, message varchar(400));
create view v_customer_orders as
  select c.name as customer_name, o.amount from customer c join orders o on o.customer_id = c.id;
