/*
 * Two data classes describe a license: GarroNexLicense holds its holder, identifiers, license
 * expiry and maintenance dates and flags, plus a list of GarroNexLicenseFeatures entries, each
 * pairing a feature name with a count. Neither has logic, and features is not initialized, so it
 * stays null until set.
 */
using System;
using System.Collections.Generic;


namespace TalmeVel
{

    class GarroNexLicense
    {
        public string serverDbId { get; set; }
        public string licensedTo { get; set; }
        public string dbId { get; set; }
        public bool Perpetual { get; set; }
        public string keySerial { get; set; }
        public DateTime licenseExpiration { get; set; }
        public bool licenseWillExpire { get; set; }

        public bool maintenanceExpired { get; set; }
        public DateTime maintenanceExpiration { get; set; }

        public List<GarroNexLicenseFeatures> features { get; set; }

    }

    class GarroNexLicenseFeatures
    {
        public string Feature { get; set; }
        public long Count { get; set; }
    }
}
