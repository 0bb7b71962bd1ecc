// Stand-in for the maker's service base class (SYMETEC_SERVER_LIB), which can't be had.
// It hands out the database access, and carries the status that a service sets back to the
// client: the status code in the x-status header, the HTTP status where one is set.
using System;
using System.Net;
using System.ServiceModel.Web;
using SYMETEC_SERVER_LIB.DataBase;

namespace SYMETEC_SERVER_LIB.Base
{
    public class KServiceBase
    {
        /// <summary>The response header that carries the status a service sets.</summary>
        public const string STATUS_HEADER = "x-status";

        /// <summary>What goes back with the response besides its body.</summary>
        public class ResponseMessageProperty
        {
            public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.OK;
            public string Status { get; set; }
        }

        protected ResponseMessageProperty _resMsgProp = new ResponseMessageProperty();

        /// <summary>Set when the cloud mode's one-time password was refused.</summary>
        protected bool oneTimePassError;

        /// <summary>Sets the status of this call: an enumeration value of the service's status constants, or a code.</summary>
        protected void setStatus(object status)
        {
            _resMsgProp.Status = status is Enum ? Convert.ToInt32(status).ToString() : Convert.ToString(status);
        }

        /// <summary>Sets the status of this call, its type named (setStatus&lt;STATUS&gt;(value)).</summary>
        protected void setStatus<T>(T status)
        {
            setStatus((object)status);
        }

        /// <summary>Puts the status and the HTTP status of this call on the response.</summary>
        protected void setMsgProp()
        {
            OutgoingWebResponseContext response = WebOperationContext.Current?.OutgoingResponse;
            if (response == null)
            {
                return;
            }
            if (_resMsgProp.Status != null)
            {
                response.Headers[STATUS_HEADER] = _resMsgProp.Status;
            }
            response.StatusCode = _resMsgProp.StatusCode;
        }

        /// <summary>Sends the status of a call that returns nothing; true when it was put on the response.</summary>
        protected bool returnResponse()
        {
            setMsgProp();
            return WebOperationContext.Current != null;
        }

        protected T returnResponse<T>(T data)
        {
            setMsgProp();
            return data;
        }

        /// <summary>Sets a header of the response.</summary>
        protected void changeHeader(string name, string value)
        {
            OutgoingWebResponseContext response = WebOperationContext.Current?.OutgoingResponse;
            if (response != null)
            {
                response.Headers[name] = value;
            }
        }

        public DataBaseAccess getDataBaseAccess(string procedureName, string connectionString)
        {
            return new DataBaseAccess(procedureName, connectionString);
        }
    }
}
