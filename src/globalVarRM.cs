/*
 * Static fields that the forms fill in before an export and RMConversion reads during it, plus
 * progress fields flowing the other way to FormProgress's timer. Values persist between exports
 * until they are overwritten.
 */
using System;
using System.Collections.Generic;
using Aspose.Email.Clients.Exchange.WebService;
using SelneVio.Properties;

namespace SelneVio
{
    /// <summary>
    /// State shared by the forms and RMConversion: the export options, the progress of a running
    /// export and the licence values, which start from the settings.
    /// </summary>
    static class globalVarRM
    {
        public static List<string> folderlist = new List<string>();
        public static string destPath = "";
        public static string outputFormat = "PST";
        public static string nameformat = "";
        public static bool splitPst = false;
        public static string splitSize = "";
        public static bool separatePst = false;
        public static bool dateFilter = false;
        public static DateTime dateFrom, dateTo;
        public static bool skipFolder = false;

        /// <summary>
        /// These are written on the UI thread and read on the worker thread; volatile keeps each
        /// read from using a cached value.
        /// </summary>
        public static volatile bool boolStop = false, boolPause = false, boolClose = false;
        public static bool stopLoad = false;
        public static string currentFile = "", currentFolder = "";
        public static int totalMail = 0, mailCount = 0;

        /// <summary>
        /// Read once, when the class is first used; later changes to Settings do not reach these
        /// fields.
        /// </summary>
        public static string licenseType = Settings.Default.licenseType;
        public static bool productActivated = Settings.Default.productActivated;
        public static bool productBlocked = Settings.Default.productBlocked;
        public static string expiryDate = Settings.Default.expiryDate;
        public static string selectData = Settings.Default.selectData;

        public static IEWSClient iewClient = null;
    }
}
