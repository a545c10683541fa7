/*
 * Parses a license text into a License object and a LicenseInfoSubType status. ToLicense splits
 * the text into blocks at each blank line and reads the status from the second block, and that
 * status decides whether anything more is read. For Valid and Expired it reads the seat count,
 * checks that there is one block per seat, takes the expiry from the first seat block and counts
 * the free seats. Each Get helper splits its block into lines and reads the value after the first
 * line that starts with its marker. Any exception thrown while parsing is logged, and the status
 * returned is then LicenseInvalid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;

namespace BranoMex.Server.LicenseManagement
{          
    internal class ViewLicenseV3Parser
    {
        /// <summary>
        /// The value sits after the marker and one separator character, which is why each Substring
        /// starts at the marker length plus one.
        /// </summary>
        private const string StatusMarker = "status";
        private const string StatusDescMarker = "statusdesc";
        private const string NumberSeatsMarker = "num";
        private const string MkeyMarker = "mkey";
        private const string LicenseEndMarker = "ends";
        private readonly ApplicationTools _tools;

        internal ViewLicenseV3Parser(ApplicationTools tools)
        {
            _tools = tools;
        }

        /// <summary>
        /// The License always comes back through the out parameter, filled only as far as parsing
        /// got. Null, empty or whitespace input returns LicenseInvalid with an empty License.
        /// </summary>
        internal LicenseInfoSubType ToLicense(string iniLicense, out License license)
        {
            var licence = new License();
            var licenseStatus = LicenseInfoSubType.LicenseInvalid;
            if (!string.IsNullOrWhiteSpace(iniLicense))
            {
                try
                {
                    // Block 0 is never read, block 1 holds the status and seat lines, and each
                    // block from index 2 on stands for one seat. With fewer than two blocks the
                    // result stays LicenseInvalid.
                    var licenceParts = iniLicense.Split(new[] {"\r\n\r\n"}, StringSplitOptions.RemoveEmptyEntries).ToList();
                    if (licenceParts.Count > 1)
                    {
                        licenseStatus = GetStatus(licenceParts[1]);
                        licence.LicenseStatus = licenseStatus;
                        _tools.LogDebug("ViewLicenseV3Parser->ToLicense license code: " + licence.LicenseStatus);

                        switch (licenseStatus)
                        {
                            case LicenseInfoSubType.Valid:
                            {
                                licence.Seats = GetSeats(licenceParts[1]);
                                if (licence.Seats <= 0)
                                {
                                    break;
                                }
                                // For example, num 3 needs exactly five blocks: block 0, the
                                // status block and three seat blocks. On a mismatch Seats stays
                                // set, but ExpireDate and FreeSeats keep their defaults.
                                if (licenceParts.Count != licence.Seats + 2)
                                {
                                    _tools.LogDebug("Invalid format of license.");
                                    break;
                                }
                                // The expiry is read only from the first seat block.
                                licence.ExpireDate = GetExpired(licenceParts[2]);
                                licence.FreeSeats = GetFreeSeats(licenceParts);
                                break;
                            }
                            case LicenseInfoSubType.Expired:
                            {
                                // Expired licenses go through the same seat, expiry and free-seat
                                // steps as valid ones.
                                licence.Seats = GetSeats(licenceParts[1]);
                                if (licence.Seats <= 0)
                                {
                                    break;
                                }
                                if (licenceParts.Count != licence.Seats + 2)
                                {
                                    _tools.LogDebug("Invalid format of license.");
                                    break;
                                }
                                licence.ExpireDate = GetExpired(licenceParts[2]);
                                licence.FreeSeats = GetFreeSeats(licenceParts);
                                break;
                            }
                            // These statuses carry no seat data, so only the status is recorded.
                            case LicenseInfoSubType.KeyNotFound:
                            case LicenseInfoSubType.LicenseBlocked:
                            case LicenseInfoSubType.LicenseLimitExceeded:
                            case LicenseInfoSubType.LicenseWrongProduct:
                            case LicenseInfoSubType.GeneralError:
                                break;
                            default:
                            {
                                // Unrecognized codes are stored on the license as LicenseInvalid,
                                // while the method still returns the parsed code.
                                if (licence.LicenseStatus != LicenseInfoSubType.Valid)
                                {
                                    licence.LicenseStatus = LicenseInfoSubType.LicenseInvalid;
                                }
                                _tools.LogDebug("Invalid status was caught for license");
                                break;
                            }
                        }
                    }                    
                }
                catch (Exception ex)
                {
                    // A non-numeric value or a missing separator throws inside the helpers and
                    // lands here. The License keeps any fields that were already set.
                    _tools.LogException(ex);
                    licenseStatus = LicenseInfoSubType.LicenseInvalid;
                }
            }            
            license = licence;
            return licenseStatus;
        }

        private LicenseInfoSubType GetStatus(string license)
        {
            // If the block has no status line, the result is LicenseInvalid.
            var status = LicenseInfoSubType.LicenseInvalid;
            var lines = license.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                if (line.StartsWith(StatusMarker))
                {
                    // The integer is cast straight to the enum, so any number is accepted here.
                    // Codes the switch does not list go to the default branch in ToLicense.
                    status = (LicenseInfoSubType)int.Parse(line.Substring(StatusMarker.Length + 1, line.Length - StatusMarker.Length - 1));
                    break;
                }
            }
            return status;
        }

        private long GetSeats(string license)
        {
            long seats = 0;
            var lines = license.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                if (line.StartsWith(NumberSeatsMarker))
                {
                    // The value is parsed as an int even though it is returned as a long, so
                    // counts outside the Int32 range throw and are caught in ToLicense. A missing
                    // line leaves 0, which ToLicense treats as no seats.
                    seats = int.Parse(line.Substring(NumberSeatsMarker.Length + 1, line.Length - NumberSeatsMarker.Length - 1));
                    break;
                }
            }
            return seats;
        }

        private long GetFreeSeats(List<string> licenseParts)
        {
            long freeSeats = 0;
            // The loop starts at 2 to skip block 0 and the status block. For blocks [h, s, a, b],
            // only a and b are checked.
            for (var i = 2; i < licenseParts.Count; i++)
            {
                if (IsFreeSeat(licenseParts[i]))
                {
                    freeSeats++;
                }
            }
            return freeSeats;
        }

        private bool IsFreeSeat(string license)
        {            
            // A seat block with no mkey line counts as free.
            var isFreeSeat = true;
            var lines = license.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {                
                if (line.StartsWith(MkeyMarker))
                {
                    // An mkey line with a blank value also counts as free, and any other value
                    // marks the seat as taken.
                    isFreeSeat = string.IsNullOrWhiteSpace(line.Substring(MkeyMarker.Length + 1, line.Length - MkeyMarker.Length - 1));
                    break;
                }
            }
            return isFreeSeat;
        }

        private DateTime GetExpired(string license)
        {            
            // DateTime.MinValue is returned when the block has no ends line.
            var leftDateFromParse = DateTime.MinValue;
            var lines = license.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var line in lines)
            {
                if (line.StartsWith(LicenseEndMarker))
                {
                    // The value is an integer Unix timestamp, turned into a DateTime by the
                    // FromUnixTime extension.
                    leftDateFromParse = long.Parse(line.Substring(LicenseEndMarker.Length + 1, line.Length - LicenseEndMarker.Length - 1)).FromUnixTime();
                    break;
                }
            }
            return leftDateFromParse;
        }
    }
}
