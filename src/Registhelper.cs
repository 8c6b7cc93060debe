/*
 * Reads and writes string values under the LocalMachine registry hive through a small set of
 * static helpers. The public instance methods fix a hive name and one of two subkey paths. To
 * write, they call CreateSubKey so the path exists and then SetKeyValue; to read, they call
 * GetKeyValue. Every helper converts the hive name through GetBaseHive, opens the base hive with
 * the default registry view and catches all exceptions, turning failures into false or null. No
 * state is kept between calls, and each call opens and closes its own keys.
 */
using Microsoft.Win32;
namespace Main
{
    internal class Registhelper
    {
        //这个用来写入注册码
        public bool writeRegisted(string Num)
        {
            string RegistBaseKey = "LocalMachine";
            string RegistSubKey = @"SOFTWARE\SELVITIX.COM\Camera2010-lan";
            // Creating the subkey first matters because SetKeyValue opens it with OpenSubKey,
            // which gives null for a missing path. The resulting exception would be swallowed and
            // no value written.
            CreateSubKey("LocalMachine", RegistSubKey);
            SetKeyValue(RegistBaseKey, RegistSubKey, "Registed", Num);
            return true;
        }

        //这个用来写入客户端注册码
        public bool writeRegistCode(string Num){
            string RegistBaseKey = "LocalMachine";
            string RegistSubKey = @"SOFTWARE\SELVITIX.COM\Camera2010-lan";
            CreateSubKey("LocalMachine", RegistSubKey);
            // Same sequence as writeRegisted with a different value name, so both values sit side
            // by side under one subkey.
            SetKeyValue(RegistBaseKey, RegistSubKey, "REGISTCODE", Num);
            return true;
        }

        //写入安装时间
        public bool writeInstallingdate(string date)
        {
            string RegistBaseKey = "LocalMachine";
            string RegistSubKey = @"SOFTWARE\SELVITIX.COM\Camera2010-lan";
            CreateSubKey("LocalMachine", RegistSubKey);
            SetKeyValue(RegistBaseKey, RegistSubKey, "installingdate", date);
            return true;
        }


        //从注册表中获得时间 
        public string getInstallingdate()
        {
            string RegistBaseKey = "LocalMachine";
            string RegistSubKey = @"SOFTWARE\SELVITIX.COM\Camera2010-lan";

            // The cast yields null when the value or the subkey is missing, because GetKeyValue
            // returns null in both cases.
            string Num = (string)(GetKeyValue(RegistBaseKey, RegistSubKey, "installingdate"));
            return Num;

        }

        //检查试用程序是否已注册
        public string Registedcheck()
        {
            string RegistBaseKey = "LocalMachine";
            string RegistSubKey = @"SOFTWARE\SELVITIX.COM\Camera2010-lan";

            // Callers get null rather than an empty string when nothing was stored, since unlike
            // GetOption there is no substitution here.
            string Num = (string)GetKeyValue(RegistBaseKey, RegistSubKey, "Registed");
            return Num;

        }



        #region 选项操作
        /// <summary>
        /// 写选项
        /// </summary>
        /// <returns>成功返回true,失败返回false</returns>
        public bool WriteOption(string SubKey, string Value)
        {
            string RegistBaseKey = "LocalMachine";
            // Options live under a separate subkey from the registration values, and the SubKey
            // argument is used as a value name inside it, not as a nested key.
            string RegistSubKey = @"SOFTWARE\ObleRo\LAN";
            CreateSubKey("LocalMachine", RegistSubKey);
            SetKeyValue(RegistBaseKey, RegistSubKey, SubKey, Value);
            return true;
        }

        /// <summary>
        /// 读取选项
        /// </summary>
        /// <returns>成功返回值，失败返回空str</returns>
        public string GetOption(string SubKey)
        {
            string RegistBaseKey = "LocalMachine";
            string RegistSubKey = @"SOFTWARE\ObleRo\LAN";

            string str = (string)GetKeyValue(RegistBaseKey, RegistSubKey, SubKey);
            // Mapping a missing value to "" spares callers a null check, but an option stored as
            // empty then reads the same as one never written.
            if (str == null)
                str = "";
            return str;
        }
        #endregion


        #region 底层函数
        /// <summary> 
        /// 创建注册表子键
        /// </summary> 
        /// <param name="sBaseKey">基键名称</param> 
        /// <param name="sSubKey">子键名称</param> 
        public static bool CreateSubKey(string sBaseKey, string sSubKey)
        {
            try
            {
                RegistryHive bKey = GetBaseHive(sBaseKey);
                // This key is closed only on the success path, so an exception leaves it open.
                RegistryKey baseRegistryKey = RegistryKey.OpenBaseKey(bKey, RegistryView.Default);
                // CreateSubKey opens the key if it already exists, so repeated calls leave
                // existing values untouched, and the returned handle is closed at once.
                RegistryKey rk = baseRegistryKey.CreateSubKey(sSubKey);
                rk.Close();
                baseRegistryKey.Close();
                return true;
            }
            catch
            {
                // Any failure, such as lacking rights to write under LocalMachine, is reported
                // only as false and the exception is discarded.
                return false;
            }
        }

        /// <summary>
        /// 写注册表
        /// </summary>
        public static bool SetKeyValue(string sBaseKey, string sSubKey, string sObject, object Value)
        {
            try
            {
                RegistryHive bKey = GetBaseHive(sBaseKey);
                RegistryKey baseRegistryKey = RegistryKey.OpenBaseKey(bKey, RegistryView.Default);
                // The true argument opens the key writable; without it SetValue would throw and
                // the method would return false.
                RegistryKey rk = baseRegistryKey.OpenSubKey(sSubKey, true);
                // A value of the same name is replaced, and a string argument is stored as a
                // string value.
                rk.SetValue(sObject, Value);
                rk.Close();
                baseRegistryKey.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 得到注册表的基键
        /// </summary>
        public static Microsoft.Win32.RegistryHive GetBaseHive(string sBaseKey)
        {
            // The switch always overwrites this start value. Matching is case-sensitive, and
            // unknown names or null fall to the default: "CurrentUser" gives CurrentUser, but
            // "currentuser" gives LocalMachine.
            Microsoft.Win32.RegistryHive bKey = RegistryHive.CurrentConfig;
            switch (sBaseKey)
            {
                case "ClassesRoot":
                    bKey = RegistryHive.ClassesRoot;
                    break;
                case "CurrentConfig":
                    bKey = RegistryHive.CurrentConfig;
                    break;
                case "CurrentUser":
                    bKey = RegistryHive.CurrentUser;
                    break;
                case "DynData":
                    bKey = RegistryHive.DynData;
                    break;
                case "LocalMachine":
                    bKey = RegistryHive.LocalMachine;
                    break;
                case "PerformanceData":
                    bKey = RegistryHive.PerformanceData;
                    break;
                case "Users":
                    bKey = RegistryHive.Users;
                    break;
                default:
                    bKey = RegistryHive.LocalMachine;
                    break;
            }
            return bKey;
        }

        /// <summary>
        /// 读注册表
        /// </summary>
        public static object GetKeyValue(string sBaseKey, string sSubKey, string sObject)
        {
            object sReturnValue = null;
            try
            {
                RegistryHive bKey = GetBaseHive(sBaseKey);
                RegistryKey baseRegistryKey = RegistryKey.OpenBaseKey(bKey, RegistryView.Default);
                //在HKEY任主键下得到子键
                RegistryKey rk = baseRegistryKey.OpenSubKey(sSubKey);
                //获得键值的值
                sReturnValue = rk.GetValue(sObject);
                rk.Close();
                baseRegistryKey.Close();
                return sReturnValue;
            }
            catch
            {
                //说明指定的子键不存在 
                return null;
            }
        }
        #endregion
    }
}
