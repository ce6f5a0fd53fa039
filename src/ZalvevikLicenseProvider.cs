/*
 * Grants component licenses through the .NET licensing model. GetLicense first tries a key already
 * saved in the license context at runtime, and otherwise builds one from a value in the local
 * machine registry. Every key reads TypeFullName,payload; IsKeyValid accepts a fixed demo payload
 * or one that Mid can decrypt into a GUID, which outside runtime must also be a registered COM
 * interface id. A key that validates is saved back into the context.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Zalvevik
{
	public class ZalvevikLicenseProvider : LicenseProvider {

        /// <summary>
        /// Holds only the accepted key and whether it was issued for runtime use; Dispose just
        /// drops the owner reference.
        /// </summary>
        private class ZalvevikLicense : License {
			
            private ZalvevikLicenseProvider	owner;
            private string				key;
            private bool				runtime;

            public ZalvevikLicense(ZalvevikLicenseProvider owner, string key, bool runtime)
            {
                this.owner = owner;
                this.key = key;
                this.runtime = runtime;
            }
            public override string LicenseKey
            {
                get
                {
                    return key;
                }
            }
            public bool Runtime
            {
                get
                {
                    return runtime;
                }
            }
            public override void Dispose()
            {
                owner = null;
            }
        }

		/// <summary>
		/// Apart from the demo form, the payload must decode through Mid; when runtime is false the
		/// braced GUID must also equal a subkey name under HKEY_CLASSES_ROOT\Interface, compared
		/// case-sensitively.
		/// </summary>
		protected virtual bool IsKeyValid(string key, Type type, bool runtime) {
            if (key != null) {
                if (key.Equals(type.FullName + ",demo"))
                    return true;
                string mid = Mid(type, key);
                if  (mid != null) {
                    if (runtime)
                        return true;
                    // at design time, additional check to ensure mid is known for registration
                    string[] subKeys = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Interface").GetSubKeyNames();
                    foreach (string subkey in subKeys) {
                        if (subkey.Equals(mid))
                            return true;
                    }
                }
            }
            return false;
		}

		/// <summary>
		/// Decrypts the text after the key's first comma into a GUID and returns it in braces, or
		/// returns null if any step throws.
		/// </summary>
		protected virtual string Mid(Type type, string registrykey) {
			try {
   				OperatingSystem osInfo = System.Environment.OSVersion;
   				string id6 = "AF5F";
   				string id2 = System.Environment.UserName;
       			switch (osInfo.Platform)
       			{
        			case PlatformID.Win32NT:
                        id2 += "saa" + 25.ToString() + (25 + 10).ToString() + "02zds";
        				break;
                    case PlatformID.Win32S:
                        id2 += "saa" + 55.ToString() + (55 + 10).ToString() + "02zds";
        				break;
					case PlatformID.Win32Windows:
                        id2 += "saa" + 18.ToString() + (18 + 10).ToString() + "02zds";
        				break;
       				default:
                        id2 += "saa" + 52.ToString() + (52 + 10).ToString() + "02zds";
        				break;
       			}
				string id3 = "C073";
				int id4 = System.Environment.TickCount;
 				Version ver = osInfo.Version;
				string id5 = "42ed";
				string id1 = "9344482B";
				string id7 = "4D724D733D0B";
				System.Guid guid = new Guid(id1 + "-" + id3 + "-" + id5 + "-" + id6 + "-" + id7);
				byte[] keyGuid = guid.ToByteArray();
				id4 += ver.Major;
				RC2CryptoServiceProvider cryptoRC2 = new RC2CryptoServiceProvider();
				int maxKeySize = 0;
				// Finds the largest RC2 key size in bytes that fits the 16 GUID bytes; RC2 allows
				// 40 to 128 bits in steps of 8, so 128/8 = 16 and the whole GUID is used.
				foreach (KeySizes keySize in cryptoRC2.LegalKeySizes) {
					for (int j = keySize.MinSize; j <= keySize.MaxSize; j += keySize.SkipSize) {
						if (j/8 <= keyGuid.Length && j/8 > maxKeySize)
							maxKeySize = j/8;
					}
				}
				byte[] realKey = new byte[maxKeySize];
				for (int i = 0; i < maxKeySize; i++)
					realKey[i] = keyGuid[i];
				ICryptoTransform decryptor = cryptoRC2.CreateDecryptor(realKey, realKey);
				id2 = ver.Build.ToString() + id4.ToString();
				// The payload is decimal byte values split on '.', '-' or ':'; "12.200-7" gives
				// 12, 200 and 7, while a part such as 300, or an empty part, makes byte.Parse
				// throw.
				string MID = registrykey.Substring(registrykey.IndexOf(',') + 1);
				string[] MIDbetween = MID.Split('.', '-', ':');
				byte[] byteEnc = new byte[MIDbetween.Length];
				for (int i = 0, j = MIDbetween.Length; i < j; i++)
					byteEnc[i] = byte.Parse(MIDbetween[i]);
				int count = 0;
				ArrayList keyen = new ArrayList();
				// Each 8 byte block is decrypted as its own final block, so a payload whose length
				// is not a multiple of 8 overruns the array and throws.
				do {
					keyen.AddRange(decryptor.TransformFinalBlock(byteEnc, count, 8));
					count += 8;
				}
				while (count < byteEnc.Length);
				// Only exactly 16 decrypted bytes form a Guid; any other count throws into the
				// catch.
				System.Guid decrypt = new Guid((byte[]) keyen.ToArray(typeof(byte)));
				id3 = id5;
				id2 = id2 + id5 + id1;

				return "{" + decrypt.ToString() + "}";
			}
			catch {
				return null;
			}
		}

		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (context != null) { 
				ZalvevikLicense lic = null;

				if (context.UsageMode == LicenseUsageMode.Runtime) {
					// The saved key is checked with runtime true, which skips the interface
					// lookup.
					string key = context.GetSavedLicenseKey(type, null);
                    if (key != null && IsKeyValid(key, type, true))
                        lic = new ZalvevikLicense(this, key, true);
                }
                if (lic == null) {
                    string dllname = type.Assembly.GetName().Name;
                    // Takes the Version part of the full assembly name: " Version=a.b.c.d" loses
                    // its 9 leading characters and leaves "a.b.c.d", which names the registry
                    // value.
                    string assembly = type.Assembly.FullName.Split(',')[1].Remove(0, 9);

                    if (dllname != null && assembly != null) {
                        // Walks SOFTWARE, a vendor key, Licenses and the assembly's simple name,
                        // and stops without a license if any level is missing.
                        Microsoft.Win32.RegistryKey keyLicense = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE");
                        if (keyLicense != null)
                            keyLicense = keyLicense.OpenSubKey("Zalvevik Technologies");
                        if (keyLicense != null)
                            keyLicense = keyLicense.OpenSubKey("Licenses");
                        if (keyLicense != null)
                            keyLicense = keyLicense.OpenSubKey(dllname);
                        if (keyLicense != null) {
                            string keyChar = keyLicense.GetValue(assembly) as string;
                            if (keyChar != null) {
                                // The registry holds only the payload, so the type's full name is
                                // prefixed to match the key format before the stricter design-time
                                // check.
                                string keyString = type.FullName + "," + keyChar;
                                if (IsKeyValid(keyString, type, false))
                                    lic = new ZalvevikLicense(this, keyString, context.UsageMode == LicenseUsageMode.Runtime);
                            }
                        }
                    }
                    // Saving the key lets the context hand it back on later runtime requests
                    // without the registry.
                    if (lic != null)
                        context.SetSavedLicenseKey(type, lic.LicenseKey);
                }
                return lic;
		    }
			else 
				return null;		
		}
	}
}
