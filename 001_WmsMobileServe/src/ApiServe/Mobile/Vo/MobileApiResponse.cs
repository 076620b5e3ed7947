/*
 * Envelope for every mobile API reply: a code, a message and, in the generic form, a data payload.
 * The static factories fix the codes: 200 for success, 201 for data already present, and 400 for
 * failure. The generic versions hide the plain ones with `new`, so calling them on
 * MobileApiResponse<T> returns the typed envelope.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Vo;

public class MobileApiResponse {
    [JsonPropertyName("code")]
    public int? Code { get; set; }

    [JsonPropertyName("message")]
    public string? Message { get; set; }

    public static MobileApiResponse Success(string message = "SUCCESS") {
        return new MobileApiResponse() {
            Code = 200,
            Message = message
        };
    }


    public static MobileApiResponse Repeat(string message = "DATA_REPEAT") {
        return new MobileApiResponse() {
            Code = 201,
            Message = message
        };
    }


    public static MobileApiResponse Fail(string message = "ERROR") {
        return new MobileApiResponse() {
            Code = 400,
            Message = message
        };
    }
}


/// <summary>
/// Data stays at default unless passed, so a typed Success or Fail built without data sends data as
/// null for reference types.
/// </summary>
public class MobileApiResponse<T> : MobileApiResponse {

    [JsonPropertyName("data")]
    public T? Data { get; set; }

    public static new MobileApiResponse<T> Success(string message = "SUCCESS", T? data = default) {
        return new MobileApiResponse<T>() {
            Code = 200,
            Message = message,
            Data = data
        };
    }

    public static new MobileApiResponse<T> Repeat(string message = "DATA_REPEAT", T? data = default) {
        return new MobileApiResponse<T>() {
            Code = 201,
            Message = message,
            Data = data,
        };
    }

    public static new MobileApiResponse<T> Fail(string message = "ERROR", T? data = default) {
        return new MobileApiResponse<T>() {
            Code = 400,
            Message = message,
            Data = data,
        };
    }
}
