using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace WELROFEN.Licensing
{
    // The licence of WELROFEN.PdfViewerNet: a signed key installed on this PC, else a trial counted
    // from the first use on this PC. Both are kept per user in the registry (HKCU\StorePath):
    // "FirstUse" (yyyy-MM-dd, written once, never rewritten) and "Key" (the last valid key activated).
    public static class LicenseGuard
    {
        const string Product = "WELROFEN.PdfViewerNet";
        const string StorePath = @"Software\GalnobexConsulting\WELROFEN.PdfViewerNet";
        const string Contact = " Please contact Galnobex Consulting.";
        const string PublicKey = "<RSAKeyValue><Modulus>3PeBCUm5rTXbHAN8QRQRU1iwpzSBMD3k5gaZRtNV4S7UYSNY67ufMrcv78vaQQJTKOPe2Qc6NB8TCq0WGz1lNDI/HRqmLFMbqbxFA+7q1Wc2+OKxySXqdh7oEbbYS8W86VY8JQD2CRU2ZZwYzfAv0Rb6UkfEdRE/t1w/VM02FZeKWRZAqGUptlXK/55AiomsV0b6dpBTSsADh/eV241Xl4uUiM4vfqNXQNPZcOEOUudcj8ADsqScI5Ale/9G+yT6L6mtN//RzlB55/K71Z95AYCcKubZ9vM3NWCQIxWiVlzaDKSfl2OSqZCAP3bsT6FiSDFy12xP9Q3LPi0Bi85VFw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        static bool loaded, keyValid;
        static DateTime firstUse;
        static string licensee = "";
        static DateTime? expiry;    // of the installed key; null = no end date

        public static string MachineCode
        {
            get
            {
                Load();
                using (var sha = SHA256.Create())
                    return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName)), 0, 4).Replace("-", "");
            }
        }

        public static void Refresh() { loaded = false; Load(); }

        static void Load()
        {
            if (loaded) return;
            loaded = true;  // first, so that MachineCode called by Parse does not come back here
            using (var k = Registry.CurrentUser.CreateSubKey(StorePath))
            {
                var first = k.GetValue("FirstUse") as string;
                if (first == null)
                    k.SetValue("FirstUse", (firstUse = DateTime.Today).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                else  // a damaged date gives DateTime.MinValue: the trial is over, no new one starts
                    DateTime.TryParseExact(first, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUse);
                keyValid = Parse(k.GetValue("Key") as string, out licensee, out expiry);
            }
        }

        // key = base64(payload) "." base64(RSA PKCS#1 v1.5 SHA-256 signature of payload),
        // payload = "WELROFEN.PdfViewerNet|licensee|expiry yyyy-MM-dd or empty|machine code or empty"
        static bool Parse(string key, out string name, out DateTime? end)
        {
            name = "";
            end = null;
            try
            {
                var parts = key.Split('.');
                var data = Convert.FromBase64String(parts[0]);
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(PublicKey);
                    if (parts.Length != 2 || !rsa.VerifyData(data, Convert.FromBase64String(parts[1]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
                        return false;
                }
                var f = Encoding.UTF8.GetString(data).Split('|');
                if (f.Length != 4 || f[0] != Product || (f[3].Length > 0 && !f[3].Equals(MachineCode, StringComparison.OrdinalIgnoreCase)))
                    return false;
                if (f[2].Length > 0) end = DateTime.ParseExact(f[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                name = f[1];
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool Activate(string key)
        {
            Load();
            if (!Parse(key, out var name, out var end)) return false;
            using (var k = Registry.CurrentUser.CreateSubKey(StorePath))
                k.SetValue("Key", key);
            keyValid = true;
            licensee = name;
            expiry = end;
            return true;
        }

        static int TrialDays()
        {
            foreach (AssemblyMetadataAttribute m in typeof(LicenseGuard).Assembly.GetCustomAttributes(typeof(AssemblyMetadataAttribute), false))
                if (m.Key == "WELROFEN.Licensing.TrialDays" && int.TryParse(m.Value, out var d)) return d;
            return 0;
        }

        // The end of the installed key (MaxValue: none), else of the trial; it works while today is before it.
        static DateTime End() { return keyValid ? expiry ?? DateTime.MaxValue : firstUse.AddDays(TrialDays()); }

        static bool Runs() { return DateTime.Today < End(); }

        public static bool IsLicensed() { Load(); return keyValid && Runs(); }

        public static string Licensee() { Load(); return keyValid ? licensee : ""; }

        public static int DaysRemaining()
        {
            Load();
            return keyValid && expiry == null ? 36500 : Math.Max(0, (End() - DateTime.Today).Days);
        }

        public static void Ensure()
        {
            Load();
            if (!Runs()) throw new LicenseException(typeof(LicenseGuard), null, Status());
        }

        public static string Status()
        {
            Load();
            var end = End().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (keyValid)
                return expiry == null ? "Licensed to " + licensee + "."
                    : Runs() ? "Licensed to " + licensee + " -- expires " + end + "."
                    : "Your " + Product + " licence expired on " + end + "." + Contact;
            return Runs() ? "Trial: " + DaysRemaining() + " day(s) remaining (expires " + end + ")."
                : "Your " + TrialDays() + "-day trial of " + Product + " has expired." + Contact;
        }
    }
}
