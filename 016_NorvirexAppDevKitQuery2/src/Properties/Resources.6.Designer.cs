namespace Norvirex.AppDevKit.Query2.Properties {
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has any assemblies
        ///  in ActionAssociationCenter = {1}..
        /// </summary>
        public static string LASER_StatusType_11631 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11631", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ApplicationDataModelManager must have Assemblies
        ///  in order to refresh..
        /// </summary>
        public static string LASER_StatusType_11632 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11632", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FldHasLkUp_lkUp points to a WkTable (0) that is not s LookUpTable..
        /// </summary>
        public static string LASER_StatusType_11633 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11633", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Table in Current View still, when discarding a hasField..
        /// </summary>
        public static string LASER_StatusType_11634 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11634", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find Application Data Model for {0}.
        /// </summary>
        public static string LASER_StatusType_11635 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11635", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skipping {0} as explicitly excluded.
        /// </summary>
        public static string LASER_StatusType_11636 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11636", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have tried to retrieve data from {0,number,integer} apps at once.
        /// </summary>
        public static string LASER_StatusType_11637 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11637", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chrome Extensions are not permitted to retrieve data from {0,number,integer} apps at once.
        /// </summary>
        public static string LASER_StatusType_11638 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11638", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reset of DX_AppIndex is disabled; but you have called Reset with forced == true forcing a reset of TableRec information.
        /// </summary>
        public static string LASER_StatusType_11639 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11639", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to find {0} App in App Table.
        /// </summary>
        public static string LASER_StatusType_11640 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11640", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ApplicationTableManager requires both Database adn Login information in order to retrieve all fields for each AppID. Current Database is {0} and current login is {1}.
        /// </summary>
        public static string LASER_StatusType_11641 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11641", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to find {0} App in ApplicationTableManger.
        /// </summary>
        public static string LASER_StatusType_11642 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11642", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find {0} in App Index.
        /// </summary>
        public static string LASER_StatusType_11643 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11643", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        public static string LASER_StatusType_11644 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11644", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must have an Index Reader, an array of TableRecs, a Field Manager Array or a Role Manager to know about AppId {1}..
        /// </summary>
        public static string LASER_StatusType_11645 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11645", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot make Lookup manager sot know {0} about AppID {1} because resources declare {0} is not responsible for this app and has passed no information to enable it..
        /// </summary>
        public static string LASER_StatusType_11646 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11646", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not retrie all TableList information for AppID {0}. Tables must be provided in TableManager(s).
        /// </summary>
        public static string LASER_StatusType_11647 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11647", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upon Refresh, {0} lost its ApplicationID, therefore the ADM gets reset..
        /// </summary>
        public static string LASER_StatusType_11648 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11648", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is not a Single- or DoubleTableView and therefore can only have 1 Table, changing recordID table from {1} to {0}.
        /// </summary>
        public static string LASER_StatusType_11649 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11649", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QueryCriterionManager does not yet support QCrit.QDisplayType = {0}..
        /// </summary>
        public static string LASER_StatusType_11650 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11650", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QCritApplyTo_It_Was_Set_From_External cannot be used in a query source..
        /// </summary>
        public static string LASER_StatusType_11651 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11651", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} failed to find a TableRec for WkTable = {1} in the index..
        /// </summary>
        public static string LASER_StatusType_11652 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11652", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NameInCxn = {0} but do not know the associated FieldManager..
        /// </summary>
        public static string LASER_StatusType_11653 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11653", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FieldInfoManager has not yet built a external-based FieldInfo object for PARIter-based QF {0}..
        /// </summary>
        public static string LASER_StatusType_11654 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11654", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FieldInfoManager has not yet built a FieldInfo object for a WHERE QF with fieldExpression = {0}..
        /// </summary>
        public static string LASER_StatusType_11655 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11655", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FieldInfoManager failed to find field for QF with OP = {0} and fieldExpression {1}.
        /// </summary>
        public static string LASER_StatusType_11656 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11656", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The ParqueryIterator Application Table Record for Tabledefid = {0} (FID = {1}) is not yet available.
        /// </summary>
        public static string LASER_StatusType_11657 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11657", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parquery Iterator Requests from {0} Field Information found not by FID but by name {1}..
        /// </summary>
        public static string LASER_StatusType_11658 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11658", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FieldInfoManager has requested information on fields in ParQueryIterator but item has no FID nor PARIterName..
        /// </summary>
        public static string LASER_StatusType_11659 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11659", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parquery requests from FieldInfoManager for Field Information in App {0} related to PAR where fieldName = {1}.
        /// </summary>
        public static string LASER_StatusType_11660 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11660", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FieldInfoManager cannot give information on internal field for cross-check in ParQueryIterator.
        /// </summary>
        public static string LASER_StatusType_11661 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11661", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parquery requests DX_FldInfo of PARCrossSelect {0} but failed to find Info for Related Field with ID ={1}.
        /// </summary>
        public static string LASER_StatusType_11662 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11662", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FieldInfoManager failed to locate External field by name for ParQueryIterator QF {0} and could not find in QF any destination field information..
        /// </summary>
        public static string LASER_StatusType_11663 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11663", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} failed because {1} macros were returned instead of {2}..
        /// </summary>
        public static string LASER_StatusType_11664 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11664", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} failed because {1} was null (not returned)..
        /// </summary>
        public static string LASER_StatusType_11665 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11665", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Requested by ApplicationDataModelManager is not handled by it..
        /// </summary>
        public static string LASER_StatusType_11666 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11666", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FldHasFldNm = {0}; cannot find FieldMgr..
        /// </summary>
        public static string LASER_StatusType_11667 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11667", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LblsTitles, field manager does not yet know about this LblsTitles recordID = {0}..
        /// </summary>
        public static string LASER_StatusType_11668 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11668", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WkTable Manager failed to find WkTable in order to set dupe count..
        /// </summary>
        public static string LASER_StatusType_11669 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11669", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CImportIterative did not provide a parQFTableOfIter and we are unable to build one..
        /// </summary>
        public static string LASER_StatusType_11670 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11670", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ViewMgr has RptViews information for {0} but no Calcs..
        /// </summary>
        public static string LASER_StatusType_11671 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11671", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to --- Cannot find {0} in the FieldManager List..
        /// </summary>
        public static string LASER_StatusType_11672 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11672", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Action Request is for DX_AppID = {1} while DataModel being managed has AppID = {2}. Cannot process request..
        /// </summary>
        public static string LASER_StatusType_11673 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11673", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ViewMgr does not know how to find the previously active input view; failing now..
        /// </summary>
        public static string LASER_StatusType_11674 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11674", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FormMgr does not have a Chrome-based RptHeader but seen that clr_white has been the default until FormMgr; in Debug circumstances use the DQ2 standard ({0}, {1}) else fail..
        /// </summary>
        public static string LASER_StatusType_11675 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11675", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FormMgr does not have a RptFooter but seen that clr_white has been the default until FormMgr; in Debug circumstances use the DQ2 standard ({0}, {1}) else fail..
        /// </summary>
        public static string LASER_StatusType_11676 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11676", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FormMgr does not have PrimeColors but seen that clr_white has been the default until FormMgr; in Debug circumstances use the DQ2 standard ({0}, {1}, {2}, Selected items) else fail..
        /// </summary>
        public static string LASER_StatusType_11677 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11677", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;No Report Styles from {0}&quot;, #4.
        /// </summary>
        public static string LASER_StatusType_11678 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11678", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot locate report fonts &quot;{0}&quot;, #2.
        /// </summary>
        public static string LASER_StatusType_11679 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11679", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find {0} in the {1} list..
        /// </summary>
        public static string LASER_StatusType_11680 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11680", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page Style is not correctly set in the current context..
        /// </summary>
        public static string LASER_StatusType_11681 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11681", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to retrieve Grid but ViewGrid[0] seems to be good, returning existing value...
        /// </summary>
        public static string LASER_StatusType_11682 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11682", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neither Grid nor ViewGrid yet have values but App is not YOB; we will use default of 0; there may be problem later down the line..
        /// </summary>
        public static string LASER_StatusType_11683 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11683", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ValueType = {0}, but we have no clue what to do with it when in ViewMgr..
        /// </summary>
        public static string LASER_StatusType_11684 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11684", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OutPutform = {0} but we do not know what to do with it (perhaps a non-GXD export)..
        /// </summary>
        public static string LASER_StatusType_11685 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11685", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to	OutputForm = {0} and cannot find FormMgr class associated with it nor display code associated with it..
        /// </summary>
        public static string LASER_StatusType_11686 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11686", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OutputForm = {0} and found FormMgr class associated with it but cannot find Display code associated with it..
        /// </summary>
        public static string LASER_StatusType_11687 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11687", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PhysicalSourceType has inline Font choice of {0} but we cannot find it. Returning Courier.
        /// </summary>
        public static string LASER_StatusType_11688 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11688", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in TextHandlingManager: There is an unresolved item in RemoveControlsFromText: itemValue = {0}, type = {1}..
        /// </summary>
        public static string LASER_StatusType_11689 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11689", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in TextHandlingManager: 	ControlCode in StripControlText is not handled =182; error = {0}..
        /// </summary>
        public static string LASER_StatusType_11690 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11690", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in TextHandlingManager: valueAsTypeBool was added because we are getting errors doing the same thing when we move to Cordova so we are assuming this area has yet to be sufficiently tested..
        /// </summary>
        public static string LASER_StatusType_11691 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11691", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No FormMgrs were created for this view (wait until code is finished).
        /// </summary>
        public static string LASER_StatusType_11692 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11692", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SearchText: does not support ValueType = {0}, error = {1}..
        /// </summary>
        public static string LASER_StatusType_11693 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11693", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExecSQL does not support clientQTType {0}, error = {1}..
        /// </summary>
        public static string LASER_StatusType_11694 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11694", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to	Received Data done signal but we have undelivered data. Undelivered Data=  {0} and primaryTableCount = {1}..
        /// </summary>
        public static string LASER_StatusType_11695 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11695", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run Query: CheckForDataWith messaged main queue to run caller in main queue  //dispatch_async(dispatch_get_main_queue(), ^(){...});.
        /// </summary>
        public static string LASER_StatusType_11696 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11696", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FieldItemMgr cannot handle the action taken. Need to determine how to handle, suggest {0}..
        /// </summary>
        public static string LASER_StatusType_11697 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11697", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to do not know how to build content of {0} Style Sheet component..
        /// </summary>
        public static string LASER_StatusType_11698 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11698", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unhandled status type.
        /// </summary>
        public static string LASER_StatusType_11699 {
            get {
                return ResourceManager.GetString("LASER_StatusType_11699", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot create Replacement FId in GCL as original FID {0} is also in the same GCL..
        /// </summary>
        public static string LASER_StatusType_12201 {
            get {
                return ResourceManager.GetString("LASER_StatusType_12201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to applIdToUse returned nil.
        /// </summary>
        public static string LASER_StatusType_12301 {
            get {
                return ResourceManager.GetString("LASER_StatusType_12301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ViewMgr does not have a properly built Search Text FormMgr which is a required data entry method..
        /// </summary>
        public static string LASER_StatusType_12401 {
            get {
                return ResourceManager.GetString("LASER_StatusType_12401", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QBEMgr { 0 } has multiple sorts, which is not yet supported..
        /// </summary>
        public static string LASER_StatusType_12501 {
            get {
                return ResourceManager.GetString("LASER_StatusType_12501", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to QBEMgr: Data Structure is not what we designed this to be -- stop programming while we still have knowledge about this class..
        /// </summary>
        public static string LASER_StatusType_12601 {
            get {
                return ResourceManager.GetString("LASER_StatusType_12601", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Resources do not know how to filter data for this table to choose records based on {0}..
        /// </summary>
        public static string LASER_StatusType_15001 {
            get {
                return ResourceManager.GetString("LASER_StatusType_15001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in ReportHeadingBlockManager: we cannot handle Formulas this early in the rendering process: formula = {0}, formulaValue = {1}..
        /// </summary>
        public static string LASER_StatusType_15011 {
            get {
                return ResourceManager.GetString("LASER_StatusType_15011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In ReportHeadingBlockManager: cannot find value associated with Table #{0} and Roster #{1} while filling out Group values.
        /// </summary>
        public static string LASER_StatusType_15021 {
            get {
                return ResourceManager.GetString("LASER_StatusType_15021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in ReportHeadingBlockManager: cannot extract value for roster #{0} and table #{1} while filling-out Group values.
        /// </summary>
        public static string LASER_StatusType_15022 {
            get {
                return ResourceManager.GetString("LASER_StatusType_15022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In ReportHeadingBlockManager: cannot find label for column = {0}..
        /// </summary>
        public static string LASER_StatusType_15031 {
            get {
                return ResourceManager.GetString("LASER_StatusType_15031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in ReportHeadingBlockManager: cannot find field name for table = {0} column = {1}, keycolumn = {2} and not in constantrows block..
        /// </summary>
        public static string LASER_StatusType_15041 {
            get {
                return ResourceManager.GetString("LASER_StatusType_15041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In RPTH: found two constRows for the same labelsTitles = {0}..
        /// </summary>
        public static string LASER_StatusType_15051 {
            get {
                return ResourceManager.GetString("LASER_StatusType_15051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot identify group value for group {0}..
        /// </summary>
        public static string LASER_StatusType_30016 {
            get {
                return ResourceManager.GetString("LASER_StatusType_30016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Neither Table nor Roster matched for mergeField {0}, and we have a Sort on group 1 so we cannot consider this field as only related to Rank Sort..
        /// </summary>
        public static string LASER_StatusType_30017 {
            get {
                return ResourceManager.GetString("LASER_StatusType_30017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Group Manager failed to correctly extract merge subvalues using the supplied format string..
        /// </summary>
        public static string LASER_StatusType_30035 {
            get {
                return ResourceManager.GetString("LASER_StatusType_30035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in LayoutManager, resourceType {0} is not handled..
        /// </summary>
        public static string LASER_StatusType_35042 {
            get {
                return ResourceManager.GetString("LASER_StatusType_35042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in LayoutManager, we have found a FetchRecord but a BandedControl to be fetched has not been identified or the band has been skipped..
        /// </summary>
        public static string LASER_StatusType_35043 {
            get {
                return ResourceManager.GetString("LASER_StatusType_35043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in LayoutManager, the consolidated datastream talke is not equal to the iteration table length; stop..
        /// </summary>
        public static string LASER_StatusType_35044 {
            get {
                return ResourceManager.GetString("LASER_StatusType_35044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to in LayoutManager, we didn&apos;t get a left position, perhaps no FetchRecord was found...
        /// </summary>
        public static string LASER_StatusType_35045 {
            get {
                return ResourceManager.GetString("LASER_StatusType_35045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DQ2StatusType 4000 Forwarded from a lower level module without classifying..
        /// </summary>
        public static string LASER_StatusType_40000 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot determine search expression associated with QF..
        /// </summary>
        public static string LASER_StatusType_40010 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot get array index because managerName nil..
        /// </summary>
        public static string LASER_StatusType_40021 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot get array value because managerName nil..
        /// </summary>
        public static string LASER_StatusType_40026 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HOLDFIND(): direction = {0} hoppos = {1}.
        /// </summary>
        public static string LASER_StatusType_40038 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DQIndexHandler::BlindZero: blind upd w/o rec holders = {0}, recs within = {1}, blind upd w/ rec holders = {2}, recs within = {3}.
        /// </summary>
        public static string LASER_StatusType_40057 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field_HasValueToken error = {0}, error2 = {1}.
        /// </summary>
        public static string LASER_StatusType_40121 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DX_DeleteFile(): Error occurred while attempting to delete a file at {0}.
        /// </summary>
        public static string LASER_StatusType_40141 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40141", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column {0} of table {1} cannot be incremented while in {2}.
        /// </summary>
        public static string LASER_StatusType_40305 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proc stepped from Next when Forward = {0}.
        /// </summary>
        public static string LASER_StatusType_40306 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40306", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot save record autonumber values when in {0} mode.
        /// </summary>
        public static string LASER_StatusType_40307 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40307", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FetchLookUp failed to return a valid UID from Yoix.
        /// </summary>
        public static string LASER_StatusType_40308 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40308", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LookUpTableManager is unable to satisfy all BR_UIDs offered in LKuP.
        /// </summary>
        public static string LASER_StatusType_40309 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40309", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Is not handled for BR_UIDLast (Don&apos;t know DataTypeID, ID).
        /// </summary>
        public static string LASER_StatusType_40310 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CFILE Error has occurred {0}.
        /// </summary>
        public static string LASER_StatusType_40311 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DX_CFile&apos;s Read function was requested to read a buffer larger than the .dlt BlockSize.
        /// </summary>
        public static string LASER_StatusType_40312 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot send new messages while processing has not completed (set Vector2 = StopForever in Vxm)..
        /// </summary>
        public static string LASER_StatusType_40405 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40405", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ViewMgr does not yet support Page-based Report Printing. Should perhaps be best handled from the appropriate class?.
        /// </summary>
        public static string LASER_StatusType_40409 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40409", resourceCulture);
            }
        }
        
        public static string LASER_StatusType_40410 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40410", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to V2M was unexpectedly turned on in ShowMessageStack in a background queue..
        /// </summary>
        public static string LASER_StatusType_40411 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vec_GetOperation cannot find operator used to identify a Vector based operation On entry 1..
        /// </summary>
        public static string LASER_StatusType_40412 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In V2 there has been a complete step ahead with the request wasn&apos;t complete..
        /// </summary>
        public static string LASER_StatusType_40415 {
            get {
                return ResourceManager.GetString("LASER_StatusType_40415", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field width of lg.Column #0 exceeds line length based on current font and point size! Some options include set Wrap to false, Add an H or V room request for the column to ensure it should be allowed, alter LineSize, PointSize or CustomPointSize of this Column. Run time applications that use this file will fail..
        /// </summary>
        public static string LASER_StatusType_41000 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Field Label width exceeds line length based on current font and point size! Some options include set Wrap to false, Add an H or V room request for the column to ensure it should be allowed, alter LineSize, PointSize or CustomPointSize of this Column. Run time applications that use this file will fail.
        /// </summary>
        public static string LASER_StatusType_41001 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form exceeds lineWidth based on current font and point size! Some options include set Wrap to false, Add an H or V room request for the column to ensure it should be allowed, alter LineSize, PointSize or CustomPointSize of this Column. Run time applications that use this file will fail.
        /// </summary>
        public static string LASER_StatusType_41002 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form Footer exceeds line length based on current font and point size! Some options include set Wrap to false, Add an H or V room request for the column to ensure it should be allowed, alter LineSize, PointSize or CustomPointSize of the Column. Run time applications that use this file will fail.
        /// </summary>
        public static string LASER_StatusType_41003 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Room&apos;s Height does not exist... Positioning issues may occur..
        /// </summary>
        public static string LASER_StatusType_41004 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beyond maximum Only*Per* each allowed in merge field..
        /// </summary>
        public static string LASER_StatusType_41005 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not retrieve Grid information associated with this layout (grid of {0})..
        /// </summary>
        public static string LASER_StatusType_41006 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find a Roster-based run of report format mathcing table = {0}, roster = {1}, run = {2}..
        /// </summary>
        public static string LASER_StatusType_41007 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to find a Group-based run of report format mathcing table = {0}, roster = {1}, run = {2}..
        /// </summary>
        public static string LASER_StatusType_41008 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Column with width exceeds line length based on current font and point size! Some options include set Wrap to false, Add an H or V room request for the column to ensure it should be allowed, alter LineSize, PointSize or CustomPointSize of this Column. Run time applications that use this file will fail.
        /// </summary>
        public static string LASER_StatusType_41009 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} has a layoutIndex for a running band but does not have a valid Band...
        /// </summary>
        public static string LASER_StatusType_41010 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to merge field {0} has more than 3 SubValues allowed..
        /// </summary>
        public static string LASER_StatusType_41011 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page Break Inside features invoked but doesn&apos;t come close (enough) to the boundary, we&apos;ll still take it...
        /// </summary>
        public static string LASER_StatusType_41012 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Labels Title Manager could not locate layout information associated with table and roster, will create.
        /// </summary>
        public static string LASER_StatusType_41013 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A backgroundColor has been set but a PageColor has not yet been identified, will use default...
        /// </summary>
        public static string LASER_StatusType_41014 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vcs, at runtime, needs def files from the RR (where the block is being directed) and not the block. We are taking a def from the block, because we did not yet find it in the RR. We will be setting the sizes to ChrInLine. Unable to handle VDim lengths that exceed the block. GP and charIndices may be slightly off..
        /// </summary>
        public static string LASER_StatusType_41015 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vcs, at runtime, needs def files from the RR (where the block is being directed) and not the block. We are taking a def from the block, because we did not yet find it in the RR. We will be setting the sizes to ChrInLine..
        /// </summary>
        public static string LASER_StatusType_41016 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Table-based control could not identify parent/child Table: control = {0} record #{1} fromTable = {2} of {3} toTable = {4} of {5}..
        /// </summary>
        public static string LASER_StatusType_41017 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown Packets Status Error Type..
        /// </summary>
        public static string LASER_StatusType_41018 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Per|Only*(fieldValue) could not interpret (FieldValue) anything other than an integer with no spaces between Per|Only*, the opening parenthesis and the data..
        /// </summary>
        public static string LASER_StatusType_41019 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Artwork Header object failed its own inspection at line {0}.
        /// </summary>
        public static string LASER_StatusType_41020 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find coordinates for the four points requested ({0}.
        /// </summary>
        public static string LASER_StatusType_41021 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vector Object failed inspection at Fail Code #{0}.
        /// </summary>
        public static string LASER_StatusType_41022 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vector Object&apos;s increDirectionList has more points than are listed in plotPoints, check code...
        /// </summary>
        public static string LASER_StatusType_41023 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folio&apos;s walkback to find top-most parent has exceeded max walks allowed (100) before finding parent..
        /// </summary>
        public static string LASER_StatusType_41024 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot print ROTO/Duplex Pages on a Printing Device that is not configured for duplex printing. Recommended action would be to take out DPo request in ViewMgr of the form being printed with a form of outputformat = {0}..
        /// </summary>
        public static string LASER_StatusType_41025 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page Manager Info Object is not yet supported..
        /// </summary>
        public static string LASER_StatusType_41026 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crosspage request, {0}x is too large to fit on a single sheet, and is too small to be divided up into multiple sheets..
        /// </summary>
        public static string LASER_StatusType_41027 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot yet support least available square size for chunk based Vectored Artwork..
        /// </summary>
        public static string LASER_StatusType_41028 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid values appear to be wrong..
        /// </summary>
        public static string LASER_StatusType_41029 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Size selected wasn&apos;t found by PM_MakeGrids...
        /// </summary>
        public static string LASER_StatusType_41030 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PM_MakeGrid must select a preferPointFactor in order to select a gridSize and it has failed to set it. 12 will be used as its close..
        /// </summary>
        public static string LASER_StatusType_41031 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Page Manager cannot provide new button page to right as new Page Style has gathered only one sheet together, can provide new button up (start new row)..
        /// </summary>
        public static string LASER_StatusType_41032 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageManager detected a request for a repeat of the last page (or repeatIndex &gt; 0; repeatIndex = {0}; paperPied.paperTrayCode = {1}); This capability does not exist in Clrvu 2..
        /// </summary>
        public static string LASER_StatusType_41033 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GC ERROR {0}.
        /// </summary>
        public static string LASER_StatusType_41034 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrectly (or qualified) DataID Merge Field cont find source associated with DataID of {0}..
        /// </summary>
        public static string LASER_StatusType_41035 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Spotting a possible ViewID match from the end of DataID requested = {0}, ViewID = {1}; unable to match any more specific way. Do not know what to do with additional data in the DataID. Aborting...
        /// </summary>
        public static string LASER_StatusType_41036 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qualified DataID Merge Field alerting PrintReceiver that running label should be incremented. DataID = {0}..
        /// </summary>
        public static string LASER_StatusType_41037 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crossed out Subtraction symbols in macros detected on lines beneath the second top-most line of a macro... the bottom 2 lines will not be subtracted from ink on the black and PMS-based plates..
        /// </summary>
        public static string LASER_StatusType_41038 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ProcRecord KERR_boxesAreJustBoxes.
        /// </summary>
        public static string LASER_StatusType_41039 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing Normally.
        /// </summary>
        public static string LASER_StatusType_41040 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PJL Command wasn&apos;t programmed for OptimumPageProtect and optimum page protect is activated by VDP2...
        /// </summary>
        public static string LASER_StatusType_41041 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tray must be set to 6 in PageProtect = DXONLYOP: property change will block this setting...
        /// </summary>
        public static string LASER_StatusType_41042 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CFile used by PageRunManager failed to delete temporary PageRun File {0}, will overwrite its contents...
        /// </summary>
        public static string LASER_StatusType_41043 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRunManager failed to retrieve HexStr for one or more PageRun items to write out PageRun File.
        /// </summary>
        public static string LASER_StatusType_41044 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing devices return intents of {0} when no such intent was requested via PageProtect. Typically due to a full buffer of an interpreter or a printing device that is busy with a different thread, device or other component. Printing will resume when device is ready to print again. Retry Sent 0..
        /// </summary>
        public static string LASER_StatusType_41045 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Printing Device Status Collection in GetPrinterStatus timed out.
        /// </summary>
        public static string LASER_StatusType_41046 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PhysicalSourceManager did not find any artwork file specs for Slot = {0} (we are testing this class may already be in a situation where artwork is no longer needed so we are showing it just in case this is the only time it happens).
        /// </summary>
        public static string LASER_StatusType_41047 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ProcRecord KERR_makeThisPunchTight.
        /// </summary>
        public static string LASER_StatusType_41048 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The number of datakeysn requested = {0} and the number of iteration keys returned = {1}..
        /// </summary>
        public static string LASER_StatusType_41049 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to the iteration keys returned are invalid (empty strings)...
        /// </summary>
        public static string LASER_StatusType_41050 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportManager does not know which Imagable to send to Task Driver (may be acceptable in various autoformating processes though)...
        /// </summary>
        public static string LASER_StatusType_41051 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UKanPrint: unable to print task at this time, try printing later.
        /// </summary>
        public static string LASER_StatusType_41052 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No DX_PageSetup but are requested to print by DX_CopyPasteManager; skipping code...
        /// </summary>
        public static string LASER_StatusType_41053 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Adobe Colors called as Inverse colors. Correct occurrences where BackgroundImab is used (convert Adobe images to be placed in background with sharedLayoutInfo = {0})..
        /// </summary>
        public static string LASER_StatusType_41054 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYMK colors requested and cannot find Trap container in FM Sales for this form..
        /// </summary>
        public static string LASER_StatusType_41055 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CYMK colors requested and cannot find Trap container in FM PS File for this form..
        /// </summary>
        public static string LASER_StatusType_41056 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportManager has not yet set AllFormTrap Yet..
        /// </summary>
        public static string LASER_StatusType_41057 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not yet know how to handle Color = {0}, using clr_{0} instead (could be OKAYish)..
        /// </summary>
        public static string LASER_StatusType_41058 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TapeManager requested but doesn&apos;t know how to give application unless the FormMgr is known..
        /// </summary>
        public static string LASER_StatusType_41059 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find UYK from unit but asked to remove it..
        /// </summary>
        public static string LASER_StatusType_41060 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UYKList.RemoveUYK could not find item that identifies itself and unit as same... error ={0}.
        /// </summary>
        public static string LASER_StatusType_41061 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41061", resourceCulture);
            }
        }
        
        public static string LASER_StatusType_41062 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot establish a URL (for opening) associated with Media Object = {0}..
        /// </summary>
        public static string LASER_StatusType_41063 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to textRes appears to be nil... we check actionRes which also shows nil although there are components that rely on action responses without questions which shouldn&apos;t be part of the path. We will not continue to refuse to continue and process this component based on this condition.
        /// </summary>
        public static string LASER_StatusType_41064 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do not know how to debug print {0}..
        /// </summary>
        public static string LASER_StatusType_41065 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Record Printed Manager. FID {0}.
        /// </summary>
        public static string LASER_StatusType_41066 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not locate Run for ParentID {0} which is supposed to be parent of ChildID..
        /// </summary>
        public static string LASER_StatusType_41067 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41067", resourceCulture);
            }
        }
        
        public static string LASER_StatusType_41068 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Builder error: Page Types appear to be mismatched = head:0 or foot:1 = {0} and requested:0 or foot:1 = {1}..
        /// </summary>
        public static string LASER_StatusType_41069 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Builder error: PageRun being built has a max of {0} (array size), + 1 added for a System Management intent and you are requesting a GroupManagementIntent by writing across head and footer of a sheet..
        /// </summary>
        public static string LASER_StatusType_41070 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Management: Sheet Sides can only be either head (0) or foot (1) but we received {0}. For now, will set.
        /// </summary>
        public static string LASER_StatusType_41071 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Management: runInSet has been added to a PageRun but PageQty to print is already met. We will not push runInSet. 
        ///
        ///It should be from VDP that item doesn&apos;t need to be added, but we will not allow system errors to develop because of it..
        /// </summary>
        public static string LASER_StatusType_41072 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Management System: Cannot add runInSet before BeginGroupIntent - this PageRun is scrapped.
        /// </summary>
        public static string LASER_StatusType_41073 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Management System: Grid has {0} Run Rows, but Tray Code or finishing feature set in PageRun definition File requires {1} Run Rows. Cannot determine a way to print on sheets (we have requested two sides), perhaps acceptable? ABEND, to be sure check your IntentMgr settings and your PaperQueue and every place you can think to go...
        /// </summary>
        public static string LASER_StatusType_41074 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Management: PageRun is not {0} sheets long, error = {1}..
        /// </summary>
        public static string LASER_StatusType_41075 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Management System: Error getting index of status intent sub items, individual errors are shown below..
        /// </summary>
        public static string LASER_StatusType_41076 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageRun Management: TooMany Jogoffset requests to adjacent intents, breaks are avoided..
        /// </summary>
        public static string LASER_StatusType_41077 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PjlManager may not have the Intent requested implemented as Intent = {0}..
        /// </summary>
        public static string LASER_StatusType_41078 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PjlManager expected to find OptionID, FormName or QTY in option components of Printertype.= Then form of IntentScript output.
        /// </summary>
        public static string LASER_StatusType_41079 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41079", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multiple Proofing Copies requested during a CopyFinish where there are multiple copies being produced.
        /// </summary>
        public static string LASER_StatusType_41080 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Run-level printing device (s) lending switch settings not supported at this time... no settings executed..
        /// </summary>
        public static string LASER_StatusType_41081 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Physical Source Manager does not have a valid media bin to request for a print job on a {0} or unconfirmed printer. Only Archive could be chosen. Check your Print Information in your Report Request and/or Control File = &quot;Default Printer Bin: &quot;. Aborting this job..
        /// </summary>
        public static string LASER_StatusType_41082 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41082", resourceCulture);
            }
        }
        
        public static string LASER_StatusType_41083 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PjlManager does not (yet) handle PJLONSTRING code value, {0}, which should not be submitted for this report. Handling may resist FMC (Here). At this time we will not include this request. Remove it from IntentMgr or Control File on the Intent component of PrintRequest Consists of..:PJLON=&quot;&quot;}...
        /// </summary>
        public static string LASER_StatusType_41084 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PjlManager does not (yet) handle PJLON = Off code value, {0}, which should not be submitted for this report. Handling may resist FMC (Here). At this time we will not include this request. Remove it from IntentMgr or Control File on the Intent component of PrintRequest Consists of..:PJLON=&quot;&quot;}...
        /// </summary>
        public static string LASER_StatusType_41085 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to rptForm.paperTrayOption did not contain any options which could have been input trays, check media QTYs and cassFormNames...
        /// </summary>
        public static string LASER_StatusType_41086 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41086", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrintMgr: No PrintCmd but script is running...
        /// </summary>
        public static string LASER_StatusType_41087 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41087", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrintMgr: No PrlCmd but currently not running...
        /// </summary>
        public static string LASER_StatusType_41088 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrtSitePath was setup in resources but after route to prt directory, PrintSiteFile wasn&apos;t found will attempt to use RDO_Path if allowed with a not to inability to write to RDO Path...
        /// </summary>
        public static string LASER_StatusType_41089 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41089", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Control File Report found and mergeRequestid is not empty in merge request options enforcementid string.
        /// </summary>
        public static string LASER_StatusType_41090 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Control File Report found (in database) and resL_enforcementID is not empty but yet empty needs to be blank in merge request options enforcementid string.
        /// </summary>
        public static string LASER_StatusType_41091 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41091", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Merge Request requested, but startPrint.reportRequestQueryRowIDs not empty... empty value will be used in Asset Packages enforcementid string.
        /// </summary>
        public static string LASER_StatusType_41092 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41092", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Stream output requested from a Pdf Artwork component. Aboring this request as we don&apos;t know how to do this, yet..
        /// </summary>
        public static string LASER_StatusType_41093 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IntentMgr has too many Posttask(s) to accommodate (may be T10), check IntentMgrs size (allows 18) and what is going out...
        /// </summary>
        public static string LASER_StatusType_41094 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fetch/Compile Merge Media Beyond 3 Sides of One Media; not supported at this time..
        /// </summary>
        public static string LASER_StatusType_41095 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41095", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ProcessPrintFile did not get item; failed to create file (file manager may not be in place)..
        /// </summary>
        public static string LASER_StatusType_41096 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41096", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find {0} in SDM Define ini file, ensure reference point exists; using default reference point..
        /// </summary>
        public static string LASER_StatusType_41097 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41097", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bad Loop: You may be trying to handle images that are already where requested; No change in r,c,.
        /// </summary>
        public static string LASER_StatusType_41098 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41098", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Defaulting for Job Logging: Valid Job Code{0}, Job Stream Version {1}, CRC {2, number, integer}, Product Code {3}..
        /// </summary>
        public static string LASER_StatusType_41099 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReportManager has not been running Branch.cs, no error code, error valid.
        /// </summary>
        public static string LASER_StatusType_41100 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not find {0} when attempting to make sure it is a Check Box that needs to be automatically updated when clicked...
        /// </summary>
        public static string LASER_StatusType_41101 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Form Function Field labeled {0} was found to be not the proper Check Box or invalid check box setup..
        /// </summary>
        public static string LASER_StatusType_41102 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot implement soft re-direct, containerRptFromClassID ({0}) is not supported..
        /// </summary>
        public static string LASER_StatusType_41103 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot find PtrSiteFile location to complete protection request: containerParkingRDO = {0}, containerFinalPrtDir = {1}, prtStoreID = {2}, prtSiteFileLocation = {3}, prtSiteFileDataSuccessReported = {4}, prtSiteFilePath={5}. Could we have been testing the resource file?.
        /// </summary>
        public static string LASER_StatusType_41104 {
            get {
                return ResourceManager.GetString("LASER_StatusType_41104", resourceCulture);
            }
        }
    }
}
