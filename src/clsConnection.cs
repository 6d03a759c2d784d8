/*
 * Holds a named connection string together with the outcome of the last query run on it;
 * clsDataSetThread sets IsError and ErrorMessage when its query fails, and callers read them
 * afterwards.
 */
using System;
using System.Data.SqlClient;

namespace dbAnalyst
{
    public class clsConnection
    {
        #region Private Fields

        private string _name;
        private string _connection;
        /// <summary>
        /// Set to true when a query on this connection fails, with ErrorMessage then holding the
        /// exception message.
        /// </summary>
        private bool _isError;
        private string _status        = string.Empty;
        private string _errorMessage  = string.Empty;

        #endregion Private Fields

        #region Public Constructors

        public clsConnection(string name, string connection)
        {
            _name       = name;
            // Keeps only the text after the first "::", trimmed, e.g. "Prod ::
            // Server=s1;Database=d" gives "Server=s1;Database=d".
            _connection = connection.Substring(connection.IndexOf("::") + 2).Trim();
        }

        #endregion Public Constructors

        #region Public Properties

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public string Connection
        {
            get
            {
                return _connection;
            }
        }

        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public bool IsError
        {
            get
            {
                return _isError;
            }
            set
            {
                _isError = value;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
            }
        }

        #endregion Public Properties
    }
}
