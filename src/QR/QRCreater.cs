/*
 * Writes one PNG QR code per device. Each code encodes the device ID, and each file is named after
 * the device name and placed under the user's QR folder for the company and base group.
 */
using System;
using System.Collections.Generic;
using System.IO;
using QRCoder;
using TorneVel.QR.Common;

namespace TorneVel.QR.QR
{
    class QRCreater
    {
        /// <summary>
        /// 機器ごとに機器IDのQRコードを「機器名.png」として
        /// ユーザーフォルダ\QR\企業名\事業所グループ名 に保存する
        /// </summary>
        public void CreateQR(String login_id, String company_name, String basegroup_name, List<String> device_ids, List<String> device_names)
        {
            using (var generator = new QRCodeGenerator())
            {
                // device_ids and device_names are parallel lists read by the same index, so names
                // must be at least as many as IDs. Two devices with the same name write the same
                // path, and the later one overwrites the earlier.
                for (int i = 0; i < device_ids.Count; i++)
                {
                    String path = FileUtil.combinePathUser(login_id, "QR", company_name, basegroup_name, device_names[i] + ".png");
                    FileUtil.createFileDirs(path);
                    using (var data = generator.CreateQrCode(device_ids[i], QRCodeGenerator.ECCLevel.M))
                    {
                        // ECC level M and 10 pixels per module set the error correction and the
                        // image size.
                        File.WriteAllBytes(path, new PngByteQRCode(data).GetGraphic(10));
                    }
                }
            }
        }
    }
}
