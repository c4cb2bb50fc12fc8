/*
 * Login request carrying credentials, device and system identifiers and location fields;
 * PlatformID is a byte, so it holds 0 to 255.
 */
using System;

namespace Models
{
    public class RetailerLogin_Request : RequestBase
    {
        public string Code { get; set; }
        public string Password { get; set; }
        public string DeviceID { get; set; }
        public string IPAddr { get; set; }
        public string SystemID { get; set; }
        public byte PlatformID { get; set; }

        public string City { get; set; }
        public string Country { get; set; }
        public string ISP { get; set; }
        public string Region { get; set; }
    }
}
