/*
 * Handles local licence data: loading a stored licence, loading a user table and checking
 * credentials against it. Both files are read as text, passed through Exchange.Decrypt and
 * deserialized from JSON. CheckEmailAndPassword ties these together: on a matching user it asks
 * ApiClient for a License, keeps it in License and saves it under FileName.
 */
using Newtonsoft.Json;
using SYDENOR.APIClient;
using SYDENOR.Helpers;
using SYDENOR.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SYDENOR.ViewModels.Controls;

public class LicenseVM
{
    /// <summary>
    /// Name of the encrypted file where licensing information is located
    /// </summary>
    public string FileName { get; set; } = @"Data\cb134b03-efc3-44f1-9ed9-8d82ab47721b";
    /// <summary>
    /// Name of the encrypted file where users information is located
    /// </summary>
    public string DbName { get; set; } = @"Data\1495e37a-d64a-4e72-afee-ff56b01aef6f";
    public int DaysToCheckLicense { get; set; } = 30;
    public ApiClient ApiClient { get; set; }
    public License License { get; set; }

    public LicenseVM()
    {
        ApiClient = new ApiClient();
    }

    public bool CheckIfLicenseExist()
    {
        // Returns true whenever the file exists; reading and decrypting it happen only afterwards,
        // in RecoverLicensingFile.
        var localPath = Misc.GetLocalPath(FileName);
        var exist = File.Exists(localPath);
        if (!exist)
        {
            return false;
        }
        License = RecoverLicensingFile(localPath);
        return true;
    }

    public Dictionary<Guid, User> RecoverDatabaseFile()
    {
        string fnf;
        switch (Misc.RunningPlatform())
        {
            case Platform.Mac:
                // On Mac the backslash in DbName becomes a forward slash before the local path is
                // resolved.
                fnf = DbName.Replace("\\", "/");
                break;
            default:
                fnf = DbName;
                break;
        }
        var fileText = File.ReadAllText(Misc.GetLocalPath(fnf));
        var decrypted = Exchange.Decrypt(fileText);
        var db = JsonConvert.DeserializeObject<Dictionary<Guid, User>>(decrypted);
        return db;
    }

    public License RecoverLicensingFile(string path)
    {
        var fileText = File.ReadAllText(path);
        var decrypted = Exchange.Decrypt(fileText);
        return JsonConvert.DeserializeObject<License>(decrypted);
    }

    public bool CheckEmailAndPassword(string email, string password)
    {
        var db = RecoverDatabaseFile();
        // Matching is exact and case-sensitive; if several users match, the first in the
        // dictionary is taken.
        var user = db.Values.FirstOrDefault(u => u.Email == email && u.Password == password);
        if (user == null)
        {
            return false;
        }
        License = ApiClient.CreateLicense(user);

        // A null licence from ApiClient counts as failure and nothing is saved, though License is
        // left null.
        if (License == null)
        {
            return false;
        }
        ApiClient.SavingLicensingFile(License, FileName);
        return true;
    }
}
