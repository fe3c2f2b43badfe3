/*
 * Builds an in-memory catalogue of application descriptors, with their elements and statistics,
 * plus a list of package types. The parameterless MamApplications constructor fills in one
 * complete default application. AppDriver.GetApplication uses that default directly, and it also
 * builds four more applications with object initializers. The initializers run after the
 * constructor, so those four first receive every default and then overwrite only the properties
 * they name. Each GetApplication call appends to the AppDriver's shared Applications list. Several
 * other AppDriver methods return fixed results without using their arguments.
 */
using System;
using System.Collections.Generic;

namespace ElsaTia
{
    /// <summary>
    /// Simple Id/Name pair, defaulting to 0 and an empty string; GetPackageType is the only code
    /// here that creates one.
    /// </summary>
    public class PackageType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public PackageType()
        {
            Id = 0;
            Name = "";
        }
    }

    /// <summary>
    /// Describes one application: identity, names, a set of packaging and pricing flags, a version
    /// number, and child element and statistic lists.
    /// </summary>
    public class MamApplications
    {
        /// <summary>
        /// Initialized at declaration, so the list exists before the constructor body adds the
        /// daily API statistic to it. Object initializers in GetApplication never replace this
        /// list, so every instance keeps that one statistic.
        /// </summary>
        public List<MamStatistic> Statistics { get; set; } = new List<MamStatistic>();
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string NameAr { get; set; }
        public int ProviderType { get; set; }



        public bool IsPackages { get; set; }
        public bool IsPackageLevel { get; set; }
        public bool IsPackageByUser { get; set; }
        public bool IsMultiDatabases { get; set; }
        public bool CanOnPromise { get; set; }
        public bool IsPriceByDatabases { get; set; }
        public bool IsPriceByDatabaseSize { get; set; }
        public bool IsPriceByPackages { get; set; }
        public bool IsPriceByUsers { get; set; }
        public bool IsPriceByServer { get; set; }
        public bool IsPriceByDevice { get; set; }
        public bool WithoutDataBase { get; set; }
        public double MinorVersion { get; set; }
        public List<MamAppElement> AppElements {  get; set; }
        public bool HasSubscriptionExpiration { get; set; }

        /// <summary>
        /// Produces the complete default application, with five elements and one statistic. NameAr
        /// is not assigned here, so it stays null unless an initializer sets it.
        /// </summary>
        public MamApplications()
        {
            // Id is set first because each element below copies this.Id into ApplicationsId;
            // moving this line after them would leave those elements holding Guid.Empty.
            Id = Guid.Parse("F1D142E8-E9B7-41E7-43A9-08D693E759B3");
            Name = "EInvoices";
            ProviderType = 0;
            IsPackages = true;
            IsPackageLevel = false;
            IsPackageByUser = false;
            IsMultiDatabases = false;
            CanOnPromise = false;
            IsPriceByDatabases = false;
            IsPriceByDatabaseSize = true;
            IsPriceByPackages = true;
            IsPriceByUsers = false;
            IsPriceByServer = true;
            AppElements= new List<MamAppElement>();
            IsPriceByDevice = false;
            WithoutDataBase = true;
            MinorVersion = 9.15;
            HasSubscriptionExpiration = false;
            // Every element uses the same number for Id and OID: 1001, then 1003 through 1006.
            MamAppElement ziraaStore = new MamAppElement
            {
                Id = 1001,
                ApplicationsId = this.Id,
                OID = 1001,
                Name = "متجر إلكتروني متكامل",
                LatinName = "Vertex Integration API"
            };
            MamAppElement egyInv = new MamAppElement
            {
                Id = 1003,
                ApplicationsId = this.Id,
                OID = 1003,
                Name = "الفاتورة الالكترونية المصرية",
                LatinName = "Ejeption Invoice Integration API"
            };
            MamAppElement SyrInv = new MamAppElement
            {
                Id = 1004,
                ApplicationsId = this.Id,
                OID = 1004,
                Name = "الفاتورة الالكترونية السورية",
                LatinName = "Syrian Invoice Integration API"
            };
            MamAppElement saInv = new MamAppElement
            {
                Id = 1005,
                ApplicationsId = this.Id,
                OID = 1005,
                Name = "الفاتورة الالكترونية السعودية",
                LatinName = "Saudi Invoice Integration API"
            };
          MamAppElement turInv = new MamAppElement
          {
            Id = 1006,
            ApplicationsId = this.Id,
            OID = 1006,
            Name = "الفاتورة الالكترونية التركية",
            LatinName = "Tyrkia invoice Integration API"
          };            
            // No SQLCommand is given, so this statistic keeps the empty-string default from
            // MamStatistic.
            MamStatistic dailyApi = new MamStatistic
            {
                Id = 1,
                OID = 1,
                Name = "عدد طلبات API اليومية",
                LatinName = "Daily API Requests"
            };
            Statistics.Add(dailyApi);



            // The elements are added in declaration order, so AppElements[0] is the 1001 element
            // and AppElements[4] is the 1006 element.
            AppElements.Add(ziraaStore);
            AppElements.Add(egyInv);
            AppElements.Add(SyrInv);
            AppElements.Add(saInv);
            AppElements.Add(turInv);
        }
    }

    /// <summary>
    /// Child item of an application; ApplicationsId links it back to its owner by Guid.
    /// </summary>
    public class MamAppElement
    {
        public int Id { get; set; }

        /// <summary>
        /// Defaults to Guid.Empty until an owner assigns it, as the MamApplications constructor
        /// does.
        /// </summary>
        public Guid ApplicationsId { get; set; }
        public int OID { get; set; }
        
        public string Name { get; set; }
        public string LatinName { get; set; }

        public MamAppElement()
        {
            this.Id = 0;
            
            this.ApplicationsId = Guid.Empty;
            this.OID = 0;
            this.Name = "";
            this.LatinName = "";
         }
    }

    /// <summary>
    /// Named counter for an application; unlike MamAppElement it has no owner Guid.
    /// </summary>
    public class MamStatistic
    {
        public int Id { get; set; }
       
        public int OID { get; set; }
        
        public string Name { get; set; }
        public string LatinName { get; set; }

        /// <summary>
        /// Starts as an empty string; nothing in this code assigns a different value.
        /// </summary>
        public string SQLCommand { get; set; }

        public MamStatistic()
        {
            this.Id = 0;

           
            this.OID = 0;
            this.Name = "";
            this.LatinName = "";

            this.SQLCommand = "";
        }

    }


    /// <summary>
    /// Accumulates application descriptors in a public list that callers can read or change
    /// directly.
    /// </summary>
    public class AppDriver
    {
        /// <summary>
        /// Created empty in the constructor and filled only by GetApplication, which adds to it on
        /// every call.
        /// </summary>
        public List<MamApplications> Applications;
        public AppDriver()
        {
            Applications = new List<MamApplications>();
        }

        /// <summary>
        /// Appends five applications to the shared list and returns that list itself, not a copy.
        /// Calling it twice on the same AppDriver leaves ten entries, with each Guid appearing
        /// twice.
        /// </summary>
        public List<MamApplications> GetApplication()
        {
            // Uses the constructor defaults unchanged: the EInvoices Guid and name, five elements,
            // one statistic and a null NameAr.
            MamApplications OverSeasInvoice = new MamApplications();

            Applications.Add(OverSeasInvoice);

            // The initializer replaces AppElements with an empty list, which drops the five
            // constructor-built elements. Statistics is not replaced, so this entry still holds
            // the daily API statistic. The same pattern applies to the next three applications.
            MamApplications DeltaLogics = new MamApplications
            {
                Id = Guid.Parse("D99B81EC-B37C-49FC-92B6-264C157623C8"),
                Name = "DTTS",
                NameAr = "نظام رصد",
                ProviderType = 0,

                IsPackages = false,
                IsPackageLevel = false,
                IsPackageByUser = false,
                IsMultiDatabases = false,
                CanOnPromise = false,
                IsPriceByDatabases = false,
                IsPriceByDatabaseSize = false,
                IsPriceByPackages = false,
                IsPriceByUsers = false,
                IsPriceByServer = false,
                WithoutDataBase = true,
                IsPriceByDevice = false,
                MinorVersion = 9.15,
                HasSubscriptionExpiration = false,

                AppElements = new List<MamAppElement>()
            };

            Applications.Add(DeltaLogics);

            // Set up the same way as the previous entry; only the Guid, the two names and nothing
            // else differ.
            MamApplications sallaPlatform = new MamApplications
            {
                Id = Guid.Parse("aba7dcf9-771c-446f-86a3-c94074cdb7aa"),
                Name = "SallaPlatform",
                NameAr = "منصة سلة",
                ProviderType = 0,

                IsPackages = false,
                IsPackageLevel = false,
                IsPackageByUser = false,
                IsMultiDatabases = false,
                CanOnPromise = false,
                IsPriceByDatabases = false,
                IsPriceByDatabaseSize = false,
                IsPriceByPackages = false,
                IsPriceByUsers = false,
                IsPriceByServer = false,
                WithoutDataBase = true,
                IsPriceByDevice = false,
                MinorVersion = 9.15,
                HasSubscriptionExpiration = false,

                AppElements = new List<MamAppElement>()
            };

            Applications.Add(sallaPlatform);

            // Same flag values as the previous two entries, with its own Guid and names.
            MamApplications zidPlatform = new MamApplications
            {
                Id = Guid.Parse("b1162c80-ccd2-4ada-874e-7ff80b16b7e5"),
                Name = "ZidPlatform",
                NameAr = "منصة زد",
                ProviderType = 0,

                IsPackages = false,
                IsPackageLevel = false,
                IsPackageByUser = false,
                IsMultiDatabases = false,
                CanOnPromise = false,
                IsPriceByDatabases = false,
                IsPriceByDatabaseSize = false,
                IsPriceByPackages = false,
                IsPriceByUsers = false,
                IsPriceByServer = false,
                WithoutDataBase = true,
                IsPriceByDevice = false,
                MinorVersion = 9.15,
                HasSubscriptionExpiration = false,

                AppElements = new List<MamAppElement>()
            };

            Applications.Add(zidPlatform);

            // Same pattern as the entries above, but MinorVersion is 2.00 instead of 9.15.
            MamApplications reportEmailSender = new MamApplications
            {
                Id = Guid.Parse("b1162c80-ccd2-4ada-874e-7ff80b16b7e6"),
                Name = "ReportEmailSender",
                NameAr = "إرسال التقارير عبر البريد الإلكتروني",
                ProviderType = 0,

                IsPackages = false,
                IsPackageLevel = false,
                IsPackageByUser = false,
                IsMultiDatabases = false,
                CanOnPromise = false,
                IsPriceByDatabases = false,
                IsPriceByDatabaseSize = false,
                IsPriceByPackages = false,
                IsPriceByUsers = false,
                IsPriceByServer = false,
                WithoutDataBase = true,
                IsPriceByDevice = false,
                MinorVersion = 2.00,
                HasSubscriptionExpiration = false,

                AppElements = new List<MamAppElement>()
            };

            Applications.Add(reportEmailSender);
            // The order of the list matches the order of the Add calls: the default application
            // first, this one last.
            return Applications;
        }
        /// <summary>
        /// Returns true without reading jsonCompanyInfo.
        /// </summary>
        public bool CreateDB(string jsonCompanyInfo)
        {
            try
            {

                return true;

            }
            catch
            {

                throw;
            }
        }
        /// <summary>
        /// Returns an empty string whatever connection string is passed.
        /// </summary>
        public string GetEmailTemplate(string conn)
        {
            try
            {
                return "";
            }
            catch (Exception)
            {
                throw;
            }
        }

        private bool ExcuteMySQLCommand(string strConn,string query)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                throw;
            }


        }
        public static bool UpdateData(NewCompanyInfo companyInfo)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {
                throw;
            }


        }

        /// <summary>
        /// Unlike the neighbouring methods, which rethrow from their catch blocks, this one reports
        /// an exception as a false result.
        /// </summary>
        public static bool MigrateDB(string ConnStr)
        {
            try
            {
                return true;
            }
            catch (Exception)
            {

                return false;
            }

        }

        /// <summary>
        /// Builds a new list on every call, so callers may change it freely. It always holds
        /// exactly one entry, Id 0 named canSync.
        /// </summary>
        public List<PackageType> GetPackageType()
        {
            List<PackageType> packageTypes = new List<PackageType>();
            PackageType e = new PackageType();
            e.Id = 0;
            e.Name = "canSync";
            packageTypes.Add(e);
            return packageTypes;
        }
    }
}
