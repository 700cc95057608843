/*
 * Keeps the in-use devices of one base group as DeviceData items, built from the API's device list
 * for a company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorneVel.Api.V3;

namespace TorneVel.QR.Datas
{
    [Serializable]
    public class DeviceData : RollData
    {
        public List<DeviceData> Devices { get; set; }

        /// <summary>
        /// 取得した機器のうち、指定した事業所グループ（0は未設定）で使用中のものをDevicesに入れる
        /// </summary>
        public void setDevices(list_device devices, int basegroup_id)
        {
            // Each item is built with only its ID and name, so DeviceUse, which comes from
            // RollData, decides the second filter. A group with no match gives an empty list, not
            // null.
            Devices = devices.list
                .Where(item => item.basegroup_id == basegroup_id)
                .Select(item => new DeviceData() { DeviceId = item.device_id, DeviceName = item.device_name })
                .Where(device => device.DeviceUse)
                .ToList();
        }
    }
}
