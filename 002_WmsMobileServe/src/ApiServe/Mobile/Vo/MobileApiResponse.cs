/*
 * Gives every mobile endpoint one envelope: Code 0 for Success and Repeat, 1 for Fail, plus a
 * message with a fixed default. The generic subclass adds Data and hides each factory with new, so
 * MobileApiResponse<T>.Fail returns the typed envelope with Data left at default unless it is
 * given.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Vo;

/// <summary>
/// Mobile-Api通用响应基类
/// </summary>
public class MobileApiResponse
{
    [JsonPropertyName("code")]
    public int? Code { get; set; }
    [JsonPropertyName("message")]
    public string Message { get; set; }

    public static MobileApiResponse Success(string message = "SUCCESS")
    {
        return new MobileApiResponse { Code = 0, Message = message };
    }
    
    /// <summary>
    /// Repeat returns code 0 like Success, so a client sees a duplicate only through the message
    /// text.
    /// </summary>
    public static MobileApiResponse Repeat(string message = "DATA_REPEAT")
    {
        return new MobileApiResponse { Code = 0, Message = message };
    }

    public static MobileApiResponse Fail(string message = "ERROR")
    {
        return new MobileApiResponse { Code = 1, Message = message };
    }
}

/// <summary>
/// Mobile-Api通用响应类（泛型）
/// </summary>
public class MobileApiResponse<T> : MobileApiResponse
{
    [JsonPropertyName("data")]
    public T Data { get; set; }

    public static new MobileApiResponse<T> Success(string message = "SUCCESS", T data = default)
    {
        return new MobileApiResponse<T>
        {
            Code = 0,
            Message = message,
            Data = data
        };
    }
    
    public static new MobileApiResponse<T> Repeat(string message = "DATA_REPEAT", T data = default)
    {
        return new MobileApiResponse<T>
        {
            Code = 0,
            Message = message,
            Data = data
        };
    }

    public static new MobileApiResponse<T> Fail(string message = "ERROR", T data = default)
    {
        return new MobileApiResponse<T>
        {
            Code = 1,
            Message = message,
            Data = data
        };
    }
}
