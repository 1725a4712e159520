/*
 * Classifies address and port strings. IsValidIP screens out empty, loopback, link-local and
 * private-range text by prefix, but it does not check the format; genericIPValidator checks the
 * format through IPAddress.TryParse. IsValidPort checks that the text parses as an int within 0 to
 * 65535.
 */
using System;
using System.Net;

namespace MOHQueryLauncher.Classes.Helpers
{
    public class ValidationHelper
    {
        public static Boolean IsValidIP(string p)
        {
            if (p == String.Empty)
            {
                return false;
            }

            // Only this exact loopback string is rejected; other 127.x addresses pass.
            if (p == "127.0.0.1")
            {
                return false;
            }

            if (p.StartsWith("169.254"))
            {
                return false;
            }

            if (p.StartsWith("192.168"))
            {
                return false;
            }

            if (p.StartsWith("10."))
            {
                return false;
            }

            // Only 172.16.x.x to 172.31.x.x is private, so the second octet is parsed; a second
            // part that is no number, as in "172.x", is no private address.
            if (p.StartsWith("172."))
            {
                string[] local = p.Split('.');
                int second;

                if (int.TryParse(local[1], out second) && second >= 16 && second <= 31)
                {
                    return false;
                }
            }

            return true;
        }

        public static Boolean isInteger(string p)
        {
			int num;
			return int.TryParse(p, out num);
        }

        public static bool IsValidPort(string justPort)
        {
            if (isInteger(justPort))
            {
                // isInteger has already confirmed that the text parses, so this conversion
                // succeeds; "65536" then fails the range test.
                int i = Convert.ToInt32(justPort);

                if (i >= 0 && i <= 65535)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public static Boolean genericIPValidator(String TryIPAddress)
        {
            IPAddress address;
            return IPAddress.TryParse(TryIPAddress, out address);
        }
    }
}
