/*
 * Keeps a per-user trial counter and a "license view shown" flag in one current-user registry key.
 * CheckBetaLicense creates the key with a starting count on first run and lowers the count on each
 * later run. Once the count reaches zero, it throws unless the assembly's major version is at
 * least 1. The other methods test for the key or read and set the flag value.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using ACT20MExample.Properties;

namespace ACT20MExample
{
    class RegistryCheck
    {
        /// <summary>
        /// Holds whichever key a method opened last; those methods close it before returning, so it
        /// is not reusable between calls.
        /// </summary>
        private RegistryKey _newKey;

        public void Initialize()
        {
        }

        internal void CheckBetaLicense(string assemblyVersion)
        {
            if (SubKeyExist(Resources.RegKey))
            {
                _newKey = Registry.CurrentUser.OpenSubKey(Resources.RegKey, true);
                
                if (_newKey != null)
                {
                    // The counter is stored as a string; a missing value reads as null, which
                    // converts to 0 and falls through to the version check.
                    var number = Convert.ToInt32(_newKey.GetValue(Resources.RegKeyName));
                    if (number > 0)
                    {
                        _newKey.DeleteValue(Resources.RegKeyName, true);
                        // For example "3" is rewritten as "2"; after "0" is written, later calls
                        // go to the version check.
                        _newKey.SetValue(Resources.RegKeyName, Convert.ToString(number - 1));
                    }
                    else if (!CheckVersion(assemblyVersion))
                    {
                        throw new Exception(Resources.InvalidLicncse);
                    }
                }
            }
            else
            {
                // First run: the key is created and seeded, with no decrement or check on this
                // call.
                _newKey = Registry.CurrentUser.CreateSubKey(Resources.RegKey);
                if (_newKey != null)
                {
                    _newKey.SetValue(Resources.RegKeyName, Resources.RegKeyValue);
                }
            }
            if (_newKey != null)
                _newKey.Close();
        }

        /// <summary>
        /// Tests only that the key exists, not the flag value.
        /// </summary>
        internal bool CheckLicenseViewHasShownUpdated()
        {
            if(SubKeyExist(Resources.RegKey))
            {
                return true;
            }
            return false;
        }

        internal void UpdateLicenseStatus()
        {
            _newKey = Registry.CurrentUser.CreateSubKey(Resources.RegKey);
            if (_newKey != null)
            {
                _newKey.SetValue(Resources.License, Resources.LicenseValue);
                _newKey.Close(); 
            }
        }

        internal bool CheckLicenseViewHasShown()
        {
            bool regValue = false;
            if(SubKeyExist(Resources.RegKey))
            {
                _newKey = Registry.CurrentUser.OpenSubKey(Resources.RegKey, true);
                if (_newKey != null)
                {
                    var keyNames = _newKey.GetValueNames();
                    var check = keyNames.Any(elem => elem == Resources.License);
                    if (check)
                    {
                        var licenseValue = Convert.ToInt32(_newKey.GetValue(Resources.License));
                        // Counts as shown only when the value parses to exactly 1; afterwards it
                        // is overwritten with LicenseValue either way.
                        regValue = licenseValue == 1;
                    }
                    else
                    {
                        _newKey = Registry.CurrentUser.CreateSubKey(Resources.RegKey);
                    }
                    
                }
                if (_newKey != null)
                {
                    _newKey.SetValue(Resources.License, Resources.LicenseValue);
                }
            }
            if(_newKey != null)
                _newKey.Close();

            return regValue;
        }

        bool SubKeyExist(string subkey)
        {
            var key = Registry.CurrentUser.OpenSubKey(subkey);
            return key != null;
        }

        private bool CheckVersion(string ver)
        {
            //split the string with . as delimiter
            var support = false;
         
            var splittedStr = ver.Split('.').ToList(); 
            if(splittedStr.Count > 0)
            {
                support = Convert.ToInt32(splittedStr[0]) >= 1;
            }

            
            return support;
        }
    }
}
