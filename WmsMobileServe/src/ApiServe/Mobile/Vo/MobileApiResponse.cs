/*
 * Builds the JSON envelope returned by the mobile API: a code and a message, plus a data payload
 * in the generic subclass. The factory methods fix the code, 200 for success, 201 for a repeat and
 * 400 for failure, so callers choose the outcome by method rather than by number.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Vo
{
    public class MobileApiResponse
    {
        [JsonPropertyName("code")]
        public int? Code { get; set; }
        [JsonPropertyName("message")]
        public string Message { get; set; }

        public static MobileApiResponse Success(string message = "SUCCESS")
        {
            return new MobileApiResponse() { Code = 200, Message = message }; 
        }
        public static MobileApiResponse Repeat(string message = "DATA_REPEAT")
        {
            return new MobileApiResponse() { Code = 201, Message = message };
        }
        public static MobileApiResponse Fail(string message = "ERROR")
        {
            return new MobileApiResponse() { Code = 400, Message = message };
        }
    }


    public class MobileApiResponse<T> : MobileApiResponse
    {
        [JsonPropertyName("data")]
        public T Data { get; set; }
        

        /// <summary>
        /// This static hides the base Success of the same name and also sets Data, so a call
        /// through MobileApiResponse&lt;T&gt; returns the typed response carrying the payload.
        /// </summary>
        public static MobileApiResponse<T> Success(string message = "SUCCESS", T data = default)
        {
            return new MobileApiResponse<T>() { Code = 200, Message = message, Data = data };
        }
      
        public static MobileApiResponse<T> Repeat(string message = "DATA_REPEAT", T data = default)
        {
            return new MobileApiResponse<T>() { Code = 201, Message = message, Data = data };
        }
        public static MobileApiResponse<T> Fail(string message = "ERROR", T data = default)
        {
            return new MobileApiResponse<T>() { Code = 400, Message = message, Data = data };
        }
    }

}
