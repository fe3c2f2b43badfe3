/*
 * Reads rows changed since the last successful export from several tables over the class's shared
 * connection, and writes a batch of bill data back inside one transaction. Each Get method builds
 * a SELECT that compares UpdatedAt with SuccessExportLastRunTime and runs it through MSQLCommand.
 * It maps each row of the MSQLRecSet into a model object by column name. It returns null when the
 * command fails, an empty list when nothing changed, and otherwise the rows read.
 * GetUserAuthenticate reads one credential row, and AddTotalBill passes one transaction to
 * per-table insert helpers in a fixed order, committing only after every list is written.
 */
#pragma warning disable 8602

using ClassLibrary.GlobalModels;
using CommonDll;
using CYVATRAIntegration.Models;
using CYVATRAIntegration.ViewModels;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GartaTia
{
    public partial class GartaTiaQuery
    {
        #region daldatraUserObject
        /// <summary>
        /// Returns the daldatraUserObject rows changed since the last successful export, in Number
        /// order. Each row's integer flag columns are copied one for one into a DaldatraUserObject,
        /// and the ID, UserID and TypeID columns are read as GUIDs.
        /// </summary>
        public List<DaldatraUserObject> GetUserObject()
        {
            // Created before the try so that both the no-rows return and the path after a logged
            // exception can hand back the same list.
            List<DaldatraUserObject> daldatraUserObjects = new List<DaldatraUserObject>();
            try
            {
                // The watermark is written to the minute and its seconds are dropped, so a last
                // run at 10:15:42 becomes '10:15'. Rows updated from 10:15:00 onward pass the
                // strict greater-than and can be read again on the next run. A row stamped exactly
                // 10:15:00 is excluded.
                string quary = $"SELECT * FROM daldatraUserObject " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";

                using MSQLCommand command1 = new(connection, quary);
                // A failed Execute returns null rather than an empty list, so a null result means
                // the query did not run, while an empty list means no changed rows. The using
                // declarations still release the command on this path.
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                // Finding no matching rows is a normal outcome and yields the empty list created
                // above, not null.
                if (!rs1.HasRows()) return daldatraUserObjects;

                // Each Read moves to the next row and returns false after the last one, so the
                // loop maps every returned row once and keeps the ORDER BY sequence in the list.
                while (rs1.Read())
                {
                    DaldatraUserObject daldatraUserObject = new DaldatraUserObject
                    {
                        ID = rs1.FldAsGUID("ID"),
                        Number = rs1.FldAsInt("Number"),
                        UserID = rs1.FldAsGUID("UserID"),
                        Object = rs1.FldAsInt("Object"),
                        TypeID = rs1.FldAsGUID("TypeID"),
                        Open = rs1.FldAsInt("Open"),
                        Add = rs1.FldAsInt("Add"),
                        Edit = rs1.FldAsInt("Edit"),
                        Delete = rs1.FldAsInt("Delete"),
                        Browse = rs1.FldAsInt("Browse"),
                        PrINT = rs1.FldAsInt("PrINT"),
                        Type = rs1.FldAsInt("Type"),
                        BrowsPost = rs1.FldAsInt("BrowsPost"),
                        AddPost = rs1.FldAsInt("AddPost"),
                        EditPost = rs1.FldAsInt("EditPost"),
                        DeletePost = rs1.FldAsInt("DeletePost"),
                        PrINTPost = rs1.FldAsInt("PrINTPost"),
                        Post = rs1.FldAsInt("Post"),
                        GenEntry = rs1.FldAsInt("GenEntry"),
                        PostEntry = rs1.FldAsInt("PostEntry"),
                        ReadPrice = rs1.FldAsInt("ReadPrice"),
                        ChangePrice = rs1.FldAsInt("ChangePrice"),
                        Sms = rs1.FldAsInt("Sms"),
                        bCheck = rs1.FldAsInt("bCheck"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt"),
                    };
                    daldatraUserObjects.Add(daldatraUserObject);
                }
                // Closes the record set once reading is done. The using declaration still disposes
                // it when the scope ends, which also covers the early returns and any exception.
                rs1.Close();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the method then falls through. An
                // error part way through reading therefore yields a partial list of the rows
                // mapped before the failure, not null.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraUserObject " + ex.Message);
            }
            // Reached both after a full read and after a logged exception, so the caller gets a
            // list in either case.
            return daldatraUserObjects;
        }
        #endregion daldatraUserObject

        #region daldatraUsers
        /// <summary>
        /// Loads changed daldatraUsers rows in Number order. Text, boolean, GUID and numeric
        /// columns go through the matching FldAs readers, with MaxDisc read as a double and
        /// MinPrice as an int.
        /// </summary>
        public List<DaldatraUsers> GetUsers()
        {
            List<DaldatraUsers> daldatraUsers = new List<DaldatraUsers>();
            try
            {
                string quary = $"SELECT * FROM daldatraUsers " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";

                using MSQLCommand command1 = new(connection, quary);
                // Same contract as the other readers: null here means the SELECT could not be
                // executed.
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                // No changed users gives an empty list, which a caller can tell apart from the
                // null of a failed command.
                if (!rs1.HasRows()) return daldatraUsers;

                while (rs1.Read())
                {
                    DaldatraUsers daldatraUser = new DaldatraUsers
                    {
                        ID = rs1.FldAsGUID("ID"),
                        Number = rs1.FldAsInt("Number"),
                        Name = rs1.FldAsStr("Name"),
                        LName = rs1.FldAsStr("LName"),
                        Password = rs1.FldAsStr("Password"),
                        UID = rs1.FldAsStr("UID"),
                        Security = rs1.FldAsBool("Security"),
                        Department = rs1.FldAsStr("Department"),
                        DepartmentManager = rs1.FldAsStr("DepartmentManager"),
                        Address = rs1.FldAsStr("Address"),
                        EMail = rs1.FldAsStr("EMail"),
                        MaxDisc = rs1.FldAsDouble("MaxDisc"),
                        MinPrice = rs1.FldAsInt("MinPrice"),
                        bDisable = rs1.FldAsBool("bDisable"),
                        FirstName = rs1.FldAsStr("FirstName"),
                        LastName = rs1.FldAsStr("LastName"),
                        Website = rs1.FldAsStr("Website"),
                        Organization = rs1.FldAsStr("Organization"),
                        Responsibility = rs1.FldAsStr("Responsibility"),
                        Phone1 = rs1.FldAsStr("Phone1"),
                        Phone2 = rs1.FldAsStr("Phone2"),
                        Mobile = rs1.FldAsStr("Mobile"),
                        SalesmanID = rs1.FldAsGUID("SalesmanID"),
                        bAudit = rs1.FldAsBool("bAudit"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt")
                    };
                    daldatraUsers.Add(daldatraUser);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                // The log line names the table so the failing reader can be identified, and the
                // partly filled list is still returned.
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraUsers " + ex.Message);
            }
            return daldatraUsers;
        }
        #endregion daldatraUsers

        #region daldatraUserDiscSec
        /// <summary>
        /// Reads per-user discount limits for each TypeID. The query has no ORDER BY, so the list
        /// order is whatever the database returns and must not be relied on.
        /// </summary>
        public List<DaldatraUserDiscSec> GetUserDiscSec()
        {
            List<DaldatraUserDiscSec> daldatraUserDiscSecs = new List<DaldatraUserDiscSec>();
            try
            {
                string quary = $"SELECT * FROM daldatraUserDiscSec " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";

                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraUserDiscSecs;

                while (rs1.Read())
                {
                    DaldatraUserDiscSec daldatraUserDiscSec = new DaldatraUserDiscSec
                    {
                        ID = rs1.FldAsGUID("ID"),
                        UserID = rs1.FldAsGUID("UserID"),
                        TypeID = rs1.FldAsGUID("TypeID"),
                        MinPrice = rs1.FldAsInt("MinPrice"),
                        MaxDisc = rs1.FldAsDouble("MaxDisc"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt"),
                    };
                    // Rows are appended in read order, and nothing here removes duplicates if two
                    // rows share a UserID and TypeID.
                    daldatraUserDiscSecs.Add(daldatraUserDiscSec);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraUserDiscSec " + ex.Message);
            }
            return daldatraUserDiscSecs;
        }
        #endregion daldatraUserDiscSec

        #region daldatraImage
        /// <summary>
        /// Returns changed daldatraImage rows in Number order. The owning object is kept as the
        /// ObjID and ObjType pair, and CreateDate is carried alongside UpdatedAt.
        /// </summary>
        public List<DaldatraImage> GetImage()
        {
            List<DaldatraImage> daldatraImages = new List<DaldatraImage>();
            try
            {
                string quary = $"SELECT * FROM daldatraImage " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraImages;

                while (rs1.Read())
                {
                    DaldatraImage DaldatraImage = new DaldatraImage
                    {
                        ID = rs1.FldAsGUID("ID"),
                        ObjID = rs1.FldAsGUID("ObjID"),
                        ObjType = rs1.FldAsInt("ObjType"),
                        Number = rs1.FldAsInt("Number"),
                        Notes = rs1.FldAsStr("Notes"),
                        ImageType = rs1.FldAsInt("ImageType"),
                        CreateDate = rs1.FldAsDate("CreateDate"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt")
                    };
                    daldatraImages.Add(DaldatraImage);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraImage " + ex.Message);
            }
            return daldatraImages;
        }
        #endregion daldatraImage

        #region daldatraDistSMS
        /// <summary>
        /// Returns changed daldatraDistSMS rows with no ordering. Each row keeps its own UserName,
        /// Password, Msg, Sender and To strings exactly as read.
        /// </summary>
        public List<DaldatraDistSMS> GetDistSMS()
        {
            List<DaldatraDistSMS> daldatraDistSMSs = new List<DaldatraDistSMS>();
            try
            {
                string quary = $"SELECT * FROM daldatraDistSMS " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraDistSMSs;

                while (rs1.Read())
                {
                    DaldatraDistSMS daldatraDistSMS = new DaldatraDistSMS
                    {
                        ID = rs1.FldAsGUID("ID"),
                        UserName = rs1.FldAsStr("UserName"),
                        Password = rs1.FldAsStr("Password"),
                        Msg = rs1.FldAsStr("Msg"),
                        Sender = rs1.FldAsStr("Sender"),
                        To = rs1.FldAsStr("To"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt"),
                    };
                    daldatraDistSMSs.Add(daldatraDistSMS);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistSMS " + ex.Message);
            }
            return daldatraDistSMSs;
        }
        #endregion daldatraDistSMS

        #region daldatraGrp
        /// <summary>
        /// Returns changed daldatraGrp rows in Number order. The initializer fills the naming
        /// fields, and the remaining properties are assigned one by one after it.
        /// </summary>
        public List<DaldatraGrp> GetGrp()
        {
            List<DaldatraGrp> daldatraGrps = new List<DaldatraGrp>();
            try
            {
                string quary = $"SELECT * FROM daldatraGrp " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'" +
                    $"ORDER BY Number";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraGrps;

                while (rs1.Read())
                {
                    DaldatraGrp DaldatraObj = new()
                    {
                        ID = rs1.FldAsGUID("ID"),
                        Number = rs1.FldAsInt("Number"),
                        Name = rs1.FldAsStr("Name"),
                        LatinName = rs1.FldAsStr("LatinName"),
                        Code = rs1.FldAsStr("Code"),
                        Notes = rs1.FldAsStr("Notes"),
                        ParentID = rs1.FldAsGUID("ParentID"),
                    };

                    // ParentID is cleared right after it is read, so every group in the returned
                    // list has a null ParentID, whatever the column held.
                    DaldatraObj.ParentID = null;

                    DaldatraObj.Type = rs1.FldAsInt("Type");
                    // Both mask columns use the big-integer reader, unlike the int flag columns
                    // elsewhere in this class.
                    DaldatraObj.ExSMask1 = rs1.FldAsBigint("ExSMask1");
                    DaldatraObj.ExSMask2 = rs1.FldAsBigint("ExSMask2");
                    DaldatraObj.UpdatedAt = rs1.FldAsDate("UpdatedAt");

                    daldatraGrps.Add(DaldatraObj);
                }

                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraGrp " + ex.Message);
            }
            return daldatraGrps;
        }
        #endregion daldatraGrp

        #region daldatraGrpItem
        /// <summary>
        /// Returns changed daldatraGrpItem rows, each linking a ParentID to a GrpID. Number is read
        /// as a double here, not an int, and UpdatedAt is used in the filter but is not copied into
        /// the model.
        /// </summary>
        public List<DaldatraGrpItem> GetGrpItem()
        {
            List<DaldatraGrpItem> daldatraGrpItem = new List<DaldatraGrpItem>();
            try
            {
                string quary = $"SELECT * FROM daldatraGrpItem " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraGrpItem;

                while (rs1.Read())
                {
                    DaldatraGrpItem DaldatraObj = new DaldatraGrpItem
                    {
                        ID = rs1.FldAsGUID("ID"),
                        Number = rs1.FldAsDouble("Number"),
                        ParentID = rs1.FldAsGUID("ParentID"),
                        GrpID = rs1.FldAsGUID("GrpID")
                    };
                    daldatraGrpItem.Add(DaldatraObj);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraGrpItem " + ex.Message);
            }
            return daldatraGrpItem;
        }
        #endregion daldatraGrpItem

        #region daldatraCheckAcc
        /// <summary>
        /// Returns changed daldatraCheckAcc rows with no ordering. The Debit column lands in the
        /// DeBIT property, and Debit, Credit and CurrencyVal are read as doubles.
        /// </summary>
        public List<DaldatraCheckAcc> GetCheckAcc()
        {
            List<DaldatraCheckAcc> daldatraCheckAccs = new List<DaldatraCheckAcc>();
            try
            {
                string quary = $"SELECT * FROM daldatraCheckAcc " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraCheckAccs;

                while (rs1.Read())
                {
                    DaldatraCheckAcc daldatraCheckAcc = new DaldatraCheckAcc
                    {
                        ID = rs1.FldAsGUID("ID"),
                        AccID = rs1.FldAsGUID("AccID"),
                        UserID = rs1.FldAsGUID("UserID"),
                        DeBIT = rs1.FldAsDouble("Debit"),
                        Credit = rs1.FldAsDouble("Credit"),
                        CurrencyID = rs1.FldAsGUID("CurrencyID"),
                        CurrencyVal = rs1.FldAsDouble("CurrencyVal"),
                        ToDate = rs1.FldAsDate("ToDate"),
                        Date = rs1.FldAsDate("Date"),
                        Notes = rs1.FldAsStr("Notes"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt"),
                    };
                    daldatraCheckAccs.Add(daldatraCheckAcc);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraCheckAcc " + ex.Message);
            }
            return daldatraCheckAccs;
        }
        #endregion daldatraCheckAcc

        #region daldatraDistUnitLocation
        /// <summary>
        /// Returns changed location rows with no ordering. Each holds an ObjID and ObjType pair,
        /// longitude, latitude and altitude as doubles, and the UserID and Date of the fix.
        /// </summary>
        public List<DaldatraDistUnitLocation> GetDistUnitLocation()
        {
            List<DaldatraDistUnitLocation> daldatraDistUnitLocation = new List<DaldatraDistUnitLocation>();
            try
            {
                string quary = $"SELECT * FROM daldatraDistUnitLocation " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraDistUnitLocation;

                while (rs1.Read())
                {
                    DaldatraDistUnitLocation DaldatraObj = new DaldatraDistUnitLocation
                    {
                        ID = rs1.FldAsGUID("ID"),
                        ObjID = rs1.FldAsGUID("ObjID"),
                        ObjType = rs1.FldAsInt("ObjType"),
                        Longitude = rs1.FldAsDouble("Longitude"),
                        Latitude = rs1.FldAsDouble("Latitude"),
                        Altitude = rs1.FldAsDouble("Altitude"),
                        UserID = rs1.FldAsGUID("UserID"),
                        Date = rs1.FldAsDate("Date"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt"),
                    };
                    daldatraDistUnitLocation.Add(DaldatraObj);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraDistUnitLocation " + ex.Message);
            }
            return daldatraDistUnitLocation;
        }
        #endregion daldatraDistUnitLocation

        #region daldatraStore
        /// <summary>
        /// Returns changed daldatraStore rows in Number order, including dimensions, weight, the
        /// CostJobID and AccID links and both ExSMask columns. Unlike GetGrp, the ParentID read
        /// from the row is kept.
        /// </summary>
        public List<DaldatraStore> GetStore()
        {
            List<DaldatraStore> daldatraStore = new();
            try
            {
                string quary = $"SELECT * FROM daldatraStore " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraStore;

                while (rs1.Read())
                {
                    DaldatraStore DaldatraObj = new DaldatraStore
                    {
                        ID = rs1.FldAsGUID("ID"),
                        Number = rs1.FldAsInt("Number"),
                        Name = rs1.FldAsStr("Name"),
                        LatinName = rs1.FldAsStr("LatinName"),
                        Code = rs1.FldAsStr("Code"),
                        Notes = rs1.FldAsStr("Notes"),
                        ParentID = rs1.FldAsGUID("ParentID"),
                        Length = rs1.FldAsDouble("Length"),
                        Width = rs1.FldAsDouble("Width"),
                        Height = rs1.FldAsDouble("Height"),
                        Weight = rs1.FldAsDouble("Weight"),
                        CostJobID = rs1.FldAsGUID("CostJobID"),
                        AccID = rs1.FldAsGUID("AccID"),
                        ExSMask1 = rs1.FldAsBigint("ExSMask1"),
                        ExSMask2 = rs1.FldAsBigint("ExSMask2"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt"),
                    };
                    daldatraStore.Add(DaldatraObj);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from daldatraStore " + ex.Message);
            }
            return daldatraStore;
        }
        #endregion daldatraStore

        #region daldatraMdsversion
        /// <summary>
        /// Reads the mdsversion table, still filtered on UpdatedAt. It maps only ID, Version, Msg
        /// and UDate, with UDate kept as a string, and applies no ordering.
        /// </summary>
        public List<DaldatraMdsversion> GetMdsversion()
        {
            List<DaldatraMdsversion> daldatraMdsversion = new List<DaldatraMdsversion>();
            try
            {
                string quary = $"SELECT * FROM mdsversion " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "'";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraMdsversion;

                while (rs1.Read())
                {
                    DaldatraMdsversion DaldatraObj = new DaldatraMdsversion
                    {
                        ID = rs1.FldAsGUID("ID"),
                        Version = rs1.FldAsInt("Version"),
                        UDate = rs1.FldAsStr("UDate"),
                        Msg = rs1.FldAsStr("Msg"),
                    };
                    daldatraMdsversion.Add(DaldatraObj);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from mdsversion " + ex.Message);
            }
            return daldatraMdsversion;
        }
        #endregion daldatraMdsversion

        #region daldatraDISTPaths
        /// <summary>
        /// Returns changed daldatraDistPaths rows in Number order. Number is read as a double, and
        /// bHoliday and IsActive are read as ints rather than booleans.
        /// </summary>
        public List<DaldatraDISTPaths> GetDistPaths()
        {
            List<DaldatraDISTPaths> daldatraDISTPaths = new List<DaldatraDISTPaths>();
            try
            {
                string quary = $"SELECT * FROM daldatraDistPaths " +
                    $" WHERE UpdatedAt > '" + SuccessExportLastRunTime.ToString("yyyy-MM-dd HH:mm") + "' ORDER BY Number";


                using MSQLCommand command1 = new(connection, quary);
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return daldatraDISTPaths;

                while (rs1.Read())
                {
                    DaldatraDISTPaths DaldatraObj = new()
                    {
                        ID = rs1.FldAsGUID("ID"),
                        Number = rs1.FldAsDouble("Number"),
                        Name = rs1.FldAsStr("Name"),
                        LatinName = rs1.FldAsStr("LatinName"),
                        bHoliday = rs1.FldAsInt("bHoliday"),
                        ExSMask1 = rs1.FldAsBigint("ExSMask1"),
                        ExSMask2 = rs1.FldAsBigint("ExSMask2"),
                        IsActive = rs1.FldAsInt("IsActive"),
                        UpdatedAt = rs1.FldAsDate("UpdatedAt"),
                    };

                    daldatraDISTPaths.Add(DaldatraObj);
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery : select * from DaldatraDISTPaths " + ex.Message);
            }
            return daldatraDISTPaths;
        }

        /// <summary>
        /// Static, so it works without an instance and uses the shared connection and logger. It
        /// fetches one user name and password from a daldatraDistOptions row whose flag is 2.
        /// </summary>
        public static UserAuthenticate GetUserAuthenticate()
        {
            UserAuthenticate UserAuthenticate = new();
            try
            {
                // TOP 1 has no ORDER BY, so when several rows carry flag 2, which one is returned
                // is not defined.
                string quary = $"SELECT top 1 username,password " +
                    $" FROM daldatraDistOptions WHERE flag =2";


                using MSQLCommand command1 = new(connection, quary);
                // Returns null when the command fails. When no flag-2 row exists, it returns the
                // new UserAuthenticate with its properties left unset.
                if (!command1.Execute()) return null;

                using MSQLRecSet rs1 = command1.GetResult();
                if (!rs1.HasRows()) return UserAuthenticate;

                // TOP 1 limits this loop to one pass. If more rows came back, each pass would
                // overwrite both properties and the last row read would win.
                while (rs1.Read())
                {
                    UserAuthenticate.UserName = rs1.FldAsStr("UserName");
                    UserAuthenticate.Password = rs1.FldAsStr("Password");
                }
                rs1.Close();
            }
            catch (Exception ex)
            {
                _logger.LogError("GartaTiaSqlQuery :  GetUserAuthenticate " + ex.Message);
            }
            return UserAuthenticate;
        }
        #endregion daldatraDISTPaths

        #region insert total Bill 
        /// <summary>
        /// Writes one batch of bill data inside a single transaction and returns true only once
        /// that transaction has been committed.
        /// </summary>
        public bool AddTotalBill(CyvatraToDaldatraViewModel CyvatraToMnrobj)
        {
            // Stays false on every path except a completed commit.
            var Result = false;

            // This instance keeps trans non-null for the catch block and is replaced by the
            // transaction opened on the connection below.
            MSQLTransaction trans = new MSQLTransaction();
            try
            {
                // Every helper below receives this transaction and the connection, so all inserts
                // in the batch run in the same transaction.
                trans = connection.BeginTransaction();

                // Lists are handled in a fixed order: bills, bill items, discounts, AndBill
                // headers and items, payments, bill serial numbers, then serial-number store rows.
                // A null list is skipped, and an empty one adds nothing.
                if (CyvatraToMnrobj.BillList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.BillList.Count; i++)
                    {
                        // Stops at the first helper that reports failure and returns false at
                        // once. Later rows and lists are left unwritten, and the commit is never
                        // reached.
                        if (!AddBill(CyvatraToMnrobj.BillList[i], trans, connection)) return Result;
                    }
                }
                if (CyvatraToMnrobj.BillItemList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.BillItemList.Count; i++)
                    {
                        // Bill items are written only after every bill in BillList has been added.
                        if (!AddBillItem(CyvatraToMnrobj.BillItemList[i], trans, connection)) return Result;
                    }
                }
                if (CyvatraToMnrobj.BillDiscList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.BillDiscList.Count; i++)
                    {
                        if (!AddBillDisc(CyvatraToMnrobj.BillDiscList[i], trans, connection)) return Result;
                    }
                }
                // AndBill headers go in before their AndBill items, in the same order as the Bill
                // lists above.
                if (CyvatraToMnrobj.AndBillList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.AndBillList.Count; i++)
                    {
                        if (!AddAndBill(CyvatraToMnrobj.AndBillList[i], trans, connection)) return Result;
                    }
                }
                if (CyvatraToMnrobj.AndBillItemList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.AndBillItemList.Count; i++)
                    {
                        if (!AddAndBillItem(CyvatraToMnrobj.AndBillItemList[i], trans, connection)) return Result;
                    }
                }
                // Payments follow all bill and AndBill rows.
                if (CyvatraToMnrobj.BillPayList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.BillPayList.Count; i++)
                    {
                        if (!AddBillPay(CyvatraToMnrobj.BillPayList[i], trans, connection)) return Result;
                    }
                }
                if (CyvatraToMnrobj.BillSNList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.BillSNList.Count; i++)
                    {
                        if (!AddBillSN(CyvatraToMnrobj.BillSNList[i], trans, connection)) return Result;
                    }
                }
                // Serial-number store rows come last, after the bill serial numbers.
                if (CyvatraToMnrobj.SNStoreList != null)
                {
                    for (int i = 0; i < CyvatraToMnrobj.SNStoreList.Count; i++)
                    {
                        if (!AddSNStore(CyvatraToMnrobj.SNStoreList[i], trans, connection)) return Result;
                    }
                }
                // Reached only when every non-null list has been written without a helper
                // returning false.
                trans.Commit();
                Result = true;
            }
            catch (Exception ex)
            {
                // An exception from a helper or from Commit is logged here and the transaction is
                // rolled back, and the method returns false.
                _logger.LogError("GartaTiaSqlQuery : insert into  Bills " + ex.Message);
                trans.Rollback();
            }
            return Result;
        }
        #endregion insert total Bill 

    }
}
