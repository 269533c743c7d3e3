/*
 * Reads and writes single string settings in the current user's registry. Each setting sits under
 * its own subkey below KEY_PATH, in a value of the same name.
 */
namespace QuadraVex
{
    public class InitializationInfo
    {
        const string KEY_PATH = "Software\\QuadraVex\\";

        public static string GetKey(string keyName)
        {
            // Any failure returns null, including a missing subkey or a value that is not a
            // string, because the exception is swallowed.
            string s = null;

            try
            {
                Microsoft.Win32.RegistryKey key=
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KEY_PATH + keyName);

                s = (string)key.GetValue(keyName);
                key.Close();
            }
            catch
            {
            }
            return s;
        }

        public static void SetKey(string keyName, string keyValue)
        {
            // CreateSubKey opens the subkey or creates it if it is absent. Any exception is
            // swallowed, so a failed write goes unnoticed.
            try
            {
                Microsoft.Win32.RegistryKey key=
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(KEY_PATH + keyName);
                key.SetValue(keyName,keyValue);
                key.Close();
            }
            catch
            {
            }
        }
    }
}
