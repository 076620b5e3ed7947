/*
 * Body for MES inbound: vehicle number, optional task type, and box lines under the key
 * bindingGoods.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace WmsMobileServe.ApiServe.Mobile.Dto
{
    /// <summary>
    /// TaskType is nullable and the goods list has no initializer, so omitted keys leave both null.
    /// </summary>
    public class BindingVehicleInReq
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        [JsonPropertyName("vehicleNo")]
        public string VehicleNo { get; set; } = null!;
        /// <summary>
        /// 任务类型
        /// </summary>
        [JsonPropertyName("taskType")]
        public int? TaskType { get; set; }
        /// <summary>
        /// 绑定物料信息
        /// </summary>
        [JsonPropertyName("bindingGoods")]
        public List<BindingGoodsDetails> BindingGoodsDetails { get; set; }
    }
}
