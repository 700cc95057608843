/*
 * Serializable record of a device's id and name, where one fixed placeholder id marks the device
 * as not in use; DeviceUse is computed from the id rather than stored.
 */
using System;

namespace TorneVel.QR.Datas
{
    [Serializable]
    public class RollData
    {
        internal const string DEVICE_ID_NOUSE = "XXXXXXXXXXXXXXXXXXXX";

        #region	[Data]

        public string DeviceId { get; set; }
        public string DeviceName { get; set; }

        /// <summary>
        /// Being get-only, this is skipped by XmlSerializer; a null id, as the constructor sets,
        /// counts as in use.
        /// </summary>
        public bool DeviceUse
        {
            get
            {
                return RollDataUtil.isDeviceUse(DeviceId);
            }
        }
        #endregion

        public RollData()
        {
            this.DeviceId = null;
            this.DeviceName = "";
        }

        private static class RollDataUtil
        {
            public static bool isDeviceUse(string device_id)
            {
                if (device_id == DEVICE_ID_NOUSE)
                {
                    return false;
                }
                return true;
            }
        }

    }
}
