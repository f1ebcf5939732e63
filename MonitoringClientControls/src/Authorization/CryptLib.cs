using System.Text;
using System.Runtime.InteropServices;

namespace Normeno.PriroNia.MonitoringClientControls.Authorization
{
    /// <summary>
    /// Вспомогательный класс для вызова неуправляемых функций HWId.dll
    /// </summary>
    public class CryptLib
    {
        /// <summary>
        /// Получить индентификационные номера - баиты.
        /// </summary>
        public static byte[] GetHWIdBytes()
        {
            // First call passes an empty buffer with length 0 to learn the id length.
            int len = getHWId(new byte[] { }, 0);
            // One extra byte leaves room for a terminating zero, so the returned array is len + 1
            // long.
            byte[] id = new byte[len + 1];
            getHWId(id, len + 1);
            return id;
        }

        /// <summary>
        /// Получить индентификационные номера - строка.
        /// </summary>
        public static string GetHWIdString()
        {
            // The trailing byte from GetHWIdBytes is decoded too, so the string ends with that
            // character.
            return UTF8Encoding.Default.GetString(CryptLib.GetHWIdBytes());
        }

        /// <summary>
        /// The entry point is a mangled native name; renaming or rebuilding the DLL breaks this
        /// binding.
        /// </summary>
        [DllImport("HWId.dll",
            EntryPoint = "?getHWId@@YGHPADH@Z",
            CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        internal static extern int getHWId([MarshalAs(UnmanagedType.LPArray)]byte[] buffer, int bufferLength);

        /// <summary>
        /// Проверка доступности идентификационных номеров
        /// </summary>
        public static bool IsAvailable()
        {
            // Any failure, including a missing DLL, counts as unavailable.
            try
            {
                if (GetHWIdBytes().Length > 0)
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
    }
}
