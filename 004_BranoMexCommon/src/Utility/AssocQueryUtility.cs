/*
 * Looks up the executable Windows associates with a file extension through the Shlwapi
 * AssocQueryString function, turning lookup failures into an empty string.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace BranoMex.Common.Utility
{
    public static class AssocQueryUtility
    {
        [DllImport("Shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern uint AssocQueryString(AssocF flags, AssocStr str, string pszAssoc, string pszExtra, [Out] StringBuilder pszOut, ref uint pcchOut);

        /// <summary>
        /// Uses a two-call pattern. The first call, with no buffer, only reports the required
        /// length in characters including the terminator and returns S_FALSE (1). The second call
        /// fills a buffer of that size and must return S_OK (0).
        /// </summary>
        private static string AssocQueryString(AssocStr association, string extension)
        {
            uint length = 0;
            uint ret = AssocQueryString(AssocF.ASSOCF_NONE, association, extension, null, null, ref length);

            if (ret != 1)
            {
                throw new InvalidOperationException("Could not determine associated string");
            }

            var sb = new StringBuilder((int)length);
            ret = AssocQueryString(AssocF.ASSOCF_NONE, association, extension, null, sb, ref length);

            if (ret != 0)
            {
                throw new InvalidOperationException("Could not determine associated string");
            }

            return sb.ToString();
        }
        
        /// <summary>
        /// This method can Get Executable ASsociated to a specific extension
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetAssocString(string extension)
        {
            string assoc;
            try
            {
                assoc = AssocQueryString(AssocStr.ASSOCSTR_EXECUTABLE, extension);
            }
            catch (InvalidOperationException)
            {
                assoc = string.Empty;
            }
            catch (DllNotFoundException)
            {
                // No Shlwapi outside Windows: no association is known.
                assoc = string.Empty;
            }
            return assoc;
        }
    }
}
