/*
 * JSON body for the empty-vehicle inbound endpoint, holding only the vehicle number.
 */
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiClient.Mes.Dto
{
    public class EmptyVehicleInReq
    {
        [JsonPropertyName("vehicleNo")]
        public string VehicleNo { get; set; } = null!;
    }
}
