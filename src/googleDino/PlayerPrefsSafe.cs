namespace googleDino
{
    using UnityEngine;
    using System.Text;
    using System.Security.Cryptography;

    /// <summary>
    /// Класс, который скрывает значения PlayerPrefs - число, которое записывается в PlayerPrefs будет
    /// зашифровано хитрым образом.
    /// ! Цифры в строке выше не должны совпадать значениями salt далее по коду!
    /// </summary>
    public static class PlayerPrefsSafe
    {
        /// <summary>
        /// Changing this makes every stored value fail its check and read as the default.
        /// </summary>
        private const int salt = 678309399; // желательно какое нибудь определенное

        /// <summary>
        /// Записать число в PlayerPrefs
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetInt(string key, int value)
        {
            int encryptedValue = value ^ salt;
            PlayerPrefs.SetInt(StringHash(key), encryptedValue);
            // The check is taken from the plain value, so a read must undo the XOR before
            // comparing.
            PlayerPrefs.SetInt(StringHash("_" + key), IntHash(value));
        }

        /// <summary>
        /// Прочитать число из PlayerPrefs
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        /// <summary>
        /// Прочитать число из PlayerPrefs
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int GetInt(string key, int defaultValue)
        {
            string k = StringHash(key);
            // A missing entry gives the default without any error, so callers' catch blocks do not
            // run for it.
            if (!PlayerPrefs.HasKey(k))
            {
                return defaultValue;
            }

            int value = PlayerPrefs.GetInt(k)^salt;
            // An edited value or check entry gives the default instead of the stored number.
            if (PlayerPrefs.GetInt(StringHash("_" + key)) != IntHash(value))
            {
                return defaultValue;
            }
            return value;
        }

        /// <summary>
        /// Записать float в PlayerPrefs
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void SetFloat(string key, float value)
        {
            // Stores the float's raw 32 bits as an int, so it reads back exactly, NaN included.
            int intValue = System.BitConverter.ToInt32(System.BitConverter.GetBytes(value), 0);
            int encryptedValue = intValue ^ salt;
            PlayerPrefs.SetInt(StringHash(key), encryptedValue);
            PlayerPrefs.SetInt(StringHash("_" + key), IntHash(intValue));
        }

        /// <summary>
        /// Прочитать float из PlayerPrefs
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        /// <summary>
        /// Прочитать float из PlayerPrefs
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static float GetFloat(string key, float defaultValue)
        {
            string k = StringHash(key);
            if (!PlayerPrefs.HasKey(k))
            {
                return defaultValue;
            }

            int encryptedValue = PlayerPrefs.GetInt(k);
            int intValue = encryptedValue ^ salt;
            if (PlayerPrefs.GetInt(StringHash("_" + key)) != IntHash(intValue))
            {
                return defaultValue;
            }
            return System.BitConverter.ToSingle(System.BitConverter.GetBytes(intValue), 0);
        }

        /// <summary>
        /// Integer mixing. Arithmetic shifts and wrapping multiplies in the default unchecked
        /// context never throw.
        /// </summary>
        private static int IntHash(int x)
        {
            x = ((x >> 16) ^ x) * 0x45d9f3b;
            x = ((x >> 16) ^ x) * 0x45d9f3b;
            x = (x >> 16) ^ x;
            return x;
        }

        /// <summary>
        /// Returns 64 uppercase hex characters, the same for the same key on every run.
        /// </summary>
        public static string StringHash(string x)
        {
            SHA256 a = SHA256.Create();
            StringBuilder sb = new StringBuilder();
            byte[] hash = a.ComputeHash(Encoding.UTF8.GetBytes(x));
            
            // Convert byte array to a string
            foreach (byte b in hash)
            {
                sb.Append(b.ToString("X2"));
            }

            return sb.ToString();
        }

        #region unchanged API
        /// <summary>
        /// See PlayerPrefs.DeleteKey
        /// </summary>
        /// <param name="key"></param>
        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(StringHash(key));
            PlayerPrefs.DeleteKey(StringHash("_" + key));
        }

        /// <summary>
        /// See PlayerPrefs.HasKey
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool HasKey(string key)
        {
            // True only if the entry exists and passes its check, matching what GetInt would
            // return.
            string k = StringHash(key);
            if (!PlayerPrefs.HasKey(k))
            {
                return false;
            }
            int intValue = PlayerPrefs.GetInt(k) ^ salt;
            return PlayerPrefs.GetInt(StringHash("_" + key)) == IntHash(intValue);
        }
        #endregion
    }
}
