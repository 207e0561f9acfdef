/*
 * Registers this machine with a server over HTTP and saves the returned wipe-tool settings to
 * wipe.ini. doManualRegister posts the company credentials and machine name as JSON, reads a JSON
 * reply, and only when Result is "OK" copies four settings into static fields and calls
 * setMelbetecWipe, which reads those fields, so they must be set before it runs. Both methods
 * report progress and caught errors by appending to the static logger string, and the button
 * handler copies that whole log into the text box.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace TRUSTWIPE
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 処理ログ（/s, /lntool ではコンソールに、画面ではログ欄に出す）
        /// </summary>
        public static string logger = "";

        /// <summary>
        /// 登録サーバーから受け取った消去ツールの設定
        /// </summary>
        public static string ResponseIpAdd;
        /// <summary>
        /// These fields keep the values from the last accepted reply; a refused or failed call
        /// leaves earlier values in place.
        /// </summary>
        public static string QRScreenMsg;
        public static string QRScreenMsg2;
        public static string QRScreenCode;

        public Form1()
        {
            InitializeComponent();
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            doManualRegister();
            // logger is only appended to, so the box shows every attempt since the process
            // started, not just this click.
            textBoxLog.Text = logger;
        }

        /// <summary>
        /// この端末を登録サーバーに登録し、返された設定で wipe.ini を書く。成功したときだけ true。
        /// </summary>
        public static bool doManualRegister()
        {
            var settings = Properties.Settings.Default;
            var request = new DeviceRequest
            {
                CompanyID = settings.CompanyID,
                CompanyCredential = settings.CompanyCredential,
                BaseID = settings.BaseID,
                DeviceID = Environment.MachineName
            };
            // The URL is logged before the try, so a failed request still shows which server was
            // used.
            logger += "URL: " + settings.RegisterUrl + Environment.NewLine;
            try
            {
                WebRequest web = WebRequest.Create(settings.RegisterUrl);
                web.Method = "POST";
                web.ContentType = "application/json";
                // The JSON body must be written and the stream closed before GetResponse sends the
                // request.
                using (Stream body = web.GetRequestStream())
                {
                    new DataContractJsonSerializer(typeof(DeviceRequest)).WriteObject(body, request);
                }
                RegisterResponse2 reply;
                using (WebResponse response = web.GetResponse())
                using (Stream body = response.GetResponseStream())
                {
                    // A reply that cannot be parsed throws here and is handled by the catch as a
                    // failure.
                    reply = (RegisterResponse2)new DataContractJsonSerializer(typeof(RegisterResponse2)).ReadObject(body);
                }
                logger += "Result: " + reply.Result + ", Message: " + reply.Message + Environment.NewLine;
                // The comparison is exact and case-sensitive; any other result writes nothing and
                // leaves the static fields unchanged.
                if (reply.Result != "OK")
                {
                    return false;
                }
                logger += "DisposalNumber: " + reply.DisposalNumber + Environment.NewLine;
                ResponseIpAdd = reply.ResponseIpAdd;
                QRScreenMsg = reply.QRScreenMsg;
                QRScreenMsg2 = reply.QRScreenMsg2;
                QRScreenCode = reply.QRScreenCode;
                // Application.StartupPath puts wipe.ini in the executable's folder, which is where
                // the tests look for it.
                setMelbetecWipe(Application.StartupPath, reply.DisposalNumber);
                return true;
            }
            catch (Exception ex)
            {
                logger += "Error: " + ex.Message + Environment.NewLine;
                return false;
            }
        }

        /// <summary>
        /// 消去ツールの設定を dir の wipe.ini に書く（UTF-8, 1 行 1 つの Key=Value）。
        /// QRScreenMsg2 の %DATE% は今日の日付 (yyyy/MM/dd) に置換する。
        /// </summary>
        public static void setMelbetecWipe(string dir, string disposalNumber)
        {
            string path = Path.Combine(dir, "wipe.ini");
            // InvariantCulture keeps "/" as the separator; under the current culture "/" would
            // become that culture's date separator. Month and day are zero-padded to two digits.
            string today = DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
            string[] lines =
            {
                "DisposalNumber=" + disposalNumber,
                "ResponseIpAdd=" + ResponseIpAdd,
                "QRScreenMsg=" + QRScreenMsg,
                "QRScreenMsg2=" + QRScreenMsg2?.Replace("%DATE%", today),
                "QRScreenCode=" + QRScreenCode
            };
            // The path and contents are logged before the write, so they appear even when the
            // write fails.
            logger += path + Environment.NewLine + string.Join(Environment.NewLine, lines) + Environment.NewLine;
            try
            {
                // A missing directory makes this throw, and the catch logs the message instead.
                File.WriteAllLines(path, lines);
            }
            catch (Exception ex)
            {
                logger += "Error: " + ex.Message + Environment.NewLine;
            }
        }
    }
}
