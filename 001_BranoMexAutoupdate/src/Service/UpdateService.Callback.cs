using System;
using System.Runtime.InteropServices;
using BranoMex.Autoupdate.Interop.Enums;
using BranoMex.Common;

namespace BranoMex.Autoupdate.Service
{
    public sealed partial class UpdateService
    {
        /// <summary>
        ///     Called by a2update.dll for each action started through DoUpdaterAction: GetParam asks
        ///     for the value of the parameter aIntParam (written to buffer, bufLen characters at
        ///     most), SetParam hands a result value back, ActionFinished ends the action.
        /// </summary>
        private int ExecuteUpdaterCallback([MarshalAs(UnmanagedType.LPWStr)] string actionGuid, UpdaterCallbackCommandType aCommand, int aIntParam,
                                           [MarshalAs(UnmanagedType.LPWStr)] string aStrParam, int bufLen, IntPtr buffer)
        {
            // The cast of aIntParam to UpdaterParamType is not range-checked. A number with no
            // matching case falls to the default branch of GetUpdaterParam, or is ignored by
            // SetUpdaterParam.
            switch (aCommand)
            {
                case UpdaterCallbackCommandType.GetParam:
                    // The reply goes into the caller's buffer, not the return value, and is cut to
                    // fit bufLen characters, terminator included.
                    WriteToBuffer(GetUpdaterParam(actionGuid, (UpdaterParamType) aIntParam), bufLen, buffer);
                    break;

                case UpdaterCallbackCommandType.SetParam:
                    SetUpdaterParam((UpdaterParamType) aIntParam, aStrParam);
                    break;

                case UpdaterCallbackCommandType.ActionFinished:
                    _tools.LogDebug($"UpdateService[{_settings.ApplicationName}]: Action {actionGuid} finished, status - {_updateProcessingResult.AnswerStatus}");
                    break;
            }

            // Every command, known or not, answers UpdateContinue, so nothing in this callback
            // ever asks the dll to stop an action.
            return (int) UpdaterAnswerType.UpdateContinue;
        }

        private string GetUpdaterParam(string actionGuid, UpdaterParamType paramType)
        {
            switch (paramType)
            {
                case UpdaterParamType.UrlType:
                    // The action's guid picks the URL type: the key-creation guid gives CreateKey,
                    // the remap guid gives MapLicense, and any other guid gives CheckUpdate.
                    var urlType = actionGuid == _updateProcessingResult.KeyGuid ? ValdevexUrlType.CreateKey
                                  : actionGuid == _updateProcessingResult.RemapGuid ? ValdevexUrlType.MapLicense
                                  : ValdevexUrlType.CheckUpdate;
                    // The enum is sent as its number in decimal text, not as its name.
                    return ((int) urlType).ToString();
                case UpdaterParamType.Product:
                    return _settings.ApplicationName.ToString();
                case UpdaterParamType.FeedName:
                    return _settings.FeedName;
                case UpdaterParamType.Key:
                    return _settings.LicenseKey;
                case UpdaterParamType.KeyId:
                    return _updateProcessingResult.KeyId;
                case UpdaterParamType.MachineName:
                    return Environment.MachineName;
                case UpdaterParamType.ReferId:
                    return _skinProvider.SkinProvider.Refer;
                case UpdaterParamType.ProdVer:
                    return ApplicationInfo.Version.ToString();
                case UpdaterParamType.Language:
                    return _settings.Language;
                case UpdaterParamType.Platform:
                    // This reports the bitness of the operating system, not of this process.
                    return Environment.Is64BitOperatingSystem ? "x64" : "x86";
                case UpdaterParamType.OsVer:
                    return Environment.OSVersion.Version.ToString();
                case UpdaterParamType.UseProxy:
                    return _proxySettings.UseProxy ? "1" : "0";
                case UpdaterParamType.ServerName:
                    return _proxySettings.GetProxyName();
                case UpdaterParamType.Port:
                    return _proxySettings.GetProxyPort();
                case UpdaterParamType.Authentication:
                    return _proxySettings.ProxyRequireAuthorisation() ? "1" : "0";
                case UpdaterParamType.UserName:
                    return _proxySettings.UserName;
                case UpdaterParamType.Password:
                    return _proxySettings.Password;
                case UpdaterParamType.TemporaryPath:
                    return _downloadingPath;
                case UpdaterParamType.WorkingPath:
                    return _installerFolder;
                default:
                    // An unknown parameter is answered with an empty string, which WriteToBuffer
                    // writes as a lone terminator.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Only these four parameters are stored; a value for any other parameter is dropped
        /// without notice.
        /// </summary>
        private void SetUpdaterParam(UpdaterParamType paramType, string value)
        {
            switch (paramType)
            {
                case UpdaterParamType.Key:
                    _settings.LicenseKey = value;
                    break;
                case UpdaterParamType.KeyId:
                    _updateProcessingResult.KeyId = value;
                    break;
                case UpdaterParamType.AnswerStatus:
                    _updateProcessingResult.AnswerStatus = value;
                    break;
                case UpdaterParamType.LicenseDetails:
                    _updateProcessingResult.LicenseDetails = value;
                    break;
            }
        }

        /// <summary>
        /// bufLen counts UTF-16 characters including the terminator. For "abc" with bufLen 3, the
        /// array "abc\0" is cut to 3 and its last slot becomes '\0', so "ab\0" is copied. A null
        /// value is written as empty text.
        /// </summary>
        private static void WriteToBuffer(string value, int bufLen, IntPtr buffer)
        {
            // With no buffer or no room there is nothing to write into, and this check also keeps
            // length - 1 from going negative.
            if (buffer == IntPtr.Zero || bufLen <= 0)
            {
                return;
            }

            var chars = ((value ?? string.Empty) + '\0').ToCharArray();
            var length = Math.Min(chars.Length, bufLen);
            // The last copied character is always a terminator, even when the value was cut short.
            chars[length - 1] = '\0';
            Marshal.Copy(chars, 0, buffer, length);
        }
    }
}
