/*
 * Static helpers for Android screens: converting pixels to dp, turning a three-letter month name
 * into a zero-based month number, choosing an English ordinal suffix for a day string, reading the
 * phone's device identifier, and producing epoch-millisecond values from a given date or from
 * today. The methods share no state and can be called in any order.
 */
using System;
using Android.Content;
using Android.Telephony;
using Android.Util;
using Java.Util;
namespace CynoTro.Droid
{
    public class HelperFunctions
    {
        public static int ConvertPixelsToDp(float pixelValue)
        {
            // Scales by the 160-dpi baseline over the device's stable density and truncates the
            // result; for example, 320 px on a 480-dpi screen gives 320*160/480 = 106.67, which is
            // returned as 106.
            var dp = (int)((pixelValue * 160f) / DisplayMetrics.DensityDeviceStable);
            return dp;
        }

        public static int stringToIntMonth(string month)
        {
            int monthInt = 0;
            // Matching is case-sensitive and zero-based, which suits Java Calendar months; "Jan",
            // "jan" and any unknown string all give 0.
            switch (month)
            {
                case "Jan":
                    monthInt = 0;
                    break;
                case "Feb":
                    monthInt = 1;
                    break;
                case "Mar":
                    monthInt = 2;
                    break;
                case "Apr":
                    monthInt = 3;
                    break;
                case "May":
                    monthInt = 4;
                    break;
                case "Jun":
                    monthInt = 5;
                    break;
                case "Jul":
                    monthInt = 6;
                    break;
                case "Aug":
                    monthInt = 7;
                    break;
                case "Sep":
                    monthInt = 8;
                    break;
                case "Oct":
                    monthInt = 9;
                    break;
                case "Nov":
                    monthInt = 10;
                    break;
                case "Dec":
                    monthInt = 11;
                    break;
                default:
                    monthInt = 0;
                    break;
            }
            return monthInt;
        }

        public static String nth(string daystr)
        {
            string nthToRet = "th";
            // int.Parse throws for an empty or non-numeric string. Days 11 to 13 fall through to
            // "th" because the last-digit tests only apply above 20, while 21 and 31 give "st", 22
            // gives "nd" and 23 gives "rd".
            int day = int.Parse(daystr);
            if (day == 1 || (day > 20 && daystr.Substring(daystr.Length - 1, 1) == "1"))
            {
                nthToRet = "st";
            }
            else if (day == 2 || (day > 20 && daystr.Substring(daystr.Length - 1, 1) == "2"))
            {
                nthToRet = "nd";
            }
            else if (day == 3 || (day > 20 && daystr.Substring(daystr.Length - 1, 1) == "3"))
            {
                nthToRet = "rd";
            }
            else { nthToRet = "th"; }
            return nthToRet;
        }

        public static string getdeviceid(Context context)
        {
            var telephone_manager = (TelephonyManager)context.GetSystemService(Context.TelephonyService);
            string deviceid = telephone_manager.DeviceId;
            return deviceid;
        }

        public static long SetMaxDate(DateTime dtm)
        {
            Calendar date = Calendar.Instance;
            // Calendar months are zero-based while DateTime.Month runs from 1 to 12, hence the
            // minus one. The hour, minute and second fields keep the current time taken from
            // Calendar.Instance.
            date.Set(dtm.Year,
                      dtm.Month - 1,
                      dtm.Day);
            return date.TimeInMillis;
        }

        public static long SetMinDate()
        {
            Calendar date = Calendar.Instance;
            date.Set(DateTime.Now.Year,
                      DateTime.Now.Month - 1,
                    DateTime.Now.Day);
            return date.TimeInMillis;
        }
    }
}
