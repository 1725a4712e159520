/*
 * NUnit cases pin down ValidationHelper: IsValidIP refuses empty text, loopback, link-local and
 * private ranges; IsValidPort takes 0 through 65535; and genericIPValidator takes IPv4 or IPv6
 * address literals.
 */
using MOHQueryLauncher.Classes.Helpers;
using NUnit.Framework;

namespace Tests
{
    public class ValidationHelperTests
    {
        [TestCase("8.8.8.8", true)]
        [TestCase("", false)]
        [TestCase("127.0.0.1", false)]
        [TestCase("169.254.1.1", false)]
        [TestCase("192.168.0.1", false)]
        [TestCase("10.0.0.1", false)]
        [TestCase("172.16.0.1", false)]
        [TestCase("172.31.255.1", false)]
        [TestCase("172.15.0.1", true)]
        [TestCase("172.32.0.1", true)]
        [TestCase("172.x", true)]
        public void IsValidIPRefusesEmptyLoopbackAndPrivateRanges(string ip, bool valid)
        {
            Assert.AreEqual(valid, ValidationHelper.IsValidIP(ip));
        }

        [TestCase("0", true)]
        [TestCase("65535", true)]
        [TestCase("-1", false)]
        [TestCase("65536", false)]
        [TestCase("port", false)]
        public void IsValidPortTakesZeroTo65535(string port, bool valid)
        {
            Assert.AreEqual(valid, ValidationHelper.IsValidPort(port));
        }

        [TestCase("192.168.0.1", true)]
        [TestCase("::1", true)]
        [TestCase("server.example", false)]
        public void GenericIPValidatorTakesIPv4AndIPv6Text(string text, bool valid)
        {
            Assert.AreEqual(valid, ValidationHelper.genericIPValidator(text));
        }
    }
}
