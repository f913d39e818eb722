using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;

namespace TalnoNex
{
    #region Public Enum Definition

    /// <summary>
    /// Preference definition of Change event handler type
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void PrefarenceEventHandler(object sender, EventArgs e);


    /// <summary> 
    /// MessageType <br />
    /// </summary> 
    public enum MessageType
    {
        FileRewritten,				//File name already exist.Do you want to overwrite?		
        SaveProcessing,				//Exporting... Please wait.	
        ChangeCountry,				//If you change the country,the selection of the insufficient machine will be initialized.OK?	
        MakePath,					//Do you wish to create this path?	
        AreYouSure,					//Are you sure to exit it?	
        IndrDisconDoConntinue,		//No Indoor unit is connected to Outdoor unit #. / Do you wish it to continue? 	
        OntdrDiscon,				//No Outdoor unit is in the Project. Do you wish to continue?	
        OntdrDisconDefault,			//No Outdoor unit is in the Project.	
        ChangeUserPos,				//Do you wish to create this statement?	
        ChangeInputType,
        PrjDataChange
    }

    /// <summary>
    /// Error Message type 
    /// </summary> 
    public enum ErrorMessageType
    {
        MultiRunError,
        Exception,
        DBConnectError,
        NotIntegerError,
        DecimalPointError,
        HiLowLimitError,
        CompulsoryError,
        CapaCompulsoryError,
        FormatError,
        noInputError,
        ReadFileError,
        NotExistProgram,	//Program is not installed.                           
        OutputFail,			//Output fail.
        NoFileName,			//No File name.
        NoPathName,			//No path name.	
        NoWordProgram,		//Word is not installed.
        OutdrCapaInsufficient, //Outdoor capa shortage.
        PipeLengthNotInput,	//Pipe length is not inputted.
        IndrCapaInsufficient, //Indoor capa shortage.
        OuterHeatingTempLower,
        EmptyInputValue,
        FormatNotCorrect,
        tooLargeInputdigits,
        ReadFileInvalid, //読み込みファイルが正しくありません。
        NotExistFile,  //読み込み対象ファイルがありません。
        ReadDataVersion,	//Please check the version of Prg
        NoCopyIncDiscon,
        noSelectError,
        notHeaderFile,
        noOutputdata,
        notselectType,
        notselectModel,
    }

    /// <summary>
    /// MacsDispMessage type
    /// </summary>
    public enum enm_DispNo
    {
        /// <summary>
        /// Screen numbers start at 1, so a default enm_DispNo of 0 matches no screen.
        /// </summary>
        Location_Form = 1,
        Solution_Form,
        Option_Form,
        Layout_Form,
        Graph_Form,
        Report_Form,
        About_Form,
        Default_Form,
        Input_NmricForm,
        Menu_Form,
        Prjct_Form,
        GeateiMsg_Form,
        /// <summary>
        /// DXF screen numbers start at 25, so 13 to 24 stay free and every name from here on keeps
        /// a fixed number.
        /// </summary>
        DXFFile_Form = 25,
        DXF_Form,
        /// <summary>
        /// Quote screens are pinned to 40 and 41 so adding a form above does not shift their
        /// numbers.
        /// </summary>
        UnitPrice_Form = 40,        // 集計表(見積)
        Estimate_Form = 41,         // 機器表(見積)
        /// <summary>
        /// Values 90 and 98 are set by hand, so a new member placed after them would take 91 or 99.
        /// </summary>
        Common = 90,
        preference_Form = 98
    }

    public enum enm_Extension
    {
        /// <summary>
        /// Extension names double as member names, and their order gives 0 to 3; later names follow on.
        /// </summary>
        eee, mmm, ddd, zzz, xxx, DLL, MDB
    }

    #endregion

    #region Public Enum Macs and QPCS

    /// <summary>
    /// Power enum
    /// </summary>
    public enum eum_Amp
    {
        A
    }

    /// <summary>
    /// Sound Pressure Manage
    /// </summary>
    public enum eum_Sound
    {
        db
    }

    /// <summary>
    /// Temperature manage
    /// </summary>
    public enum enm_Temperature
    {
        C,  //Unit: ℃
        F   //Unit: ℉
    }
    /// <summary>
    /// Surface manage
    /// </summary>
    public enum enm_Surface
    {
        m2, //Unit: ㎡
        ft2 //Unit: ft2
    }

    /// <summary>
    /// Volume manage
    /// </summary>
    public enum enm_Volume
    {
        l,   //Unit: l
        gal   //Unit: gal
    }

    /// <summary>
    /// Capacity manage
    /// </summary>
    public enum enm_Capacity
    {
        KW,  //Unit: kW
        KCal_h,   //Unit: kcal/h
        BTU_h,  //Unit: BTU/h
        Ton     //Unit:Ton/h
    }

    /// <summary>
    /// Energy manage
    /// </summary>
    public enum enm_Energy
    {
        KWh,
        KCal,
        KJ,
        BTU
    }

    /// <summary>
    /// Image Icon manage
    /// </summary>
    public enum enm_ImageIcon
    {
        Normal,
        Manual,
        Error,
        Alarm,
        Discon
    }

    /// <summary>
    /// Same unit pair as enm_CO2Emm but a separate type, so values of one need a cast to compare
    /// with the other.
    /// </summary>
    public enum enm_CO2
    {
        kg_kWh,
        lbs_kWh
    }

    public enum enm_CO2Emm
    {
        Kg_KWh, lbs_KWh
    }
    /// <summary>
    /// Weight Manage
    /// </summary>
    public enum enm_Weight
    {
        kg,         //Unit:kg
        lbs         //Unit:lbs
    }

    public enum enm_Dimension
    {
        mm,         //Unit:mm
        inch        //Unit:inch
    }

    /// <summary>
    /// GasEnergy Manage
    /// </summary>
    public enum enm_GasEnegy
    {
        KWh,
        thm
    }

    public enum enm_Preference
    {
        /// <summary>
        /// Members before the jump take 0 to 16 by position, so inserting one renumbers every later
        /// member.
        /// </summary>
        enm_Language,
        enm_District,
        enm_Brand,
        enm_Temperature,
        enm_Surface,
        enm_Volume,
        enm_Capacity,
        enm_Dimension,
        enm_Energy,
        enm_GasEnegy,
        enm_Weight,
        enm_CO2_Emission,
        eum_Pct,
        enm_LCID,
        eum_COP,
        eum_kWh,
        /// <summary>
        /// From here the numbering jumps to 30, leaving 17 to 29 unused; new groups before this
        /// line take 17 onward without moving these three.
        /// </summary>
        enm_kWh_Vol = 30,
        enm_kWh_Weight,
        enm_Currency
    }

    public enum enm_Brand
    {
        Pelvitia,
        General
    }

    public enum enm_Language
    {
        /// <summary>
        /// Values follow declaration order, so English is 0 and English_US is 27; new languages
        /// take the reserve slots or go at the end.
        /// </summary>
        English,
        Italy,
        Swedish,
        German,
        Francais,
        Nederlands,
        Spanish,
        Poland,
        Russia,
        Portugal,
        Greece,
        Hungary,
        Czech,
        Croatian,
        Finish,
        Norwegian,
        Slovenian,
        Slovakian,
        Serbia,
        Japanese,
        Bulgarian,
        Estonian,
        Hebro,
        Romania,
        Turkey,
        Chinese,
        Taiwan,
        English_US,
        reserve3,
        reserve4
    }

    public enum enm_Control
    {
        /// <summary>
        /// Values up to 71 are explicit, with gaps at 9 and from 13 to 49; any number stored for a
        /// control depends on them staying as they are.
        /// </summary>
        Label = 0,
        DataGridViewEx = 1,
        TabControl = 2,
        RadioButton = 3,
        Button = 4,
        GroupBox = 5,
        CheckBox = 6,
        Panel = 7,
        UnitLabel = 8,

        //追加分
        TabPage = 10,
        LinkLabel = 11,     //リンクラベル
        DateTimePicker = 12,

        TextBox = 50,
        NmTextBox = 51,
        ComboBox = 52,
        MnuBtnEx = 53,
        StatusStrip = 60,
        MenuStrip = 61,

        HScrollBar = 62,
        VScrollBar = 63,
        ToolStrip = 64,
        PictureBox = 65,
        ListView = 66,
        Macs_ListView = 67,
        TreeView = 68,
        Macs_TreeView = 69,
        RichTextBox = 70,
        ControllerUnit = 71,
        /// <summary>
        /// From here values follow on from 71, so SplitContainer is 72, SplitterPanel 73 and so on;
        /// reordering or inserting in this tail renumbers everything after it.
        /// </summary>
        SplitContainer,
        SplitterPanel,
        ProgressBar,
        IndoorPipeUnit,
        IndoorWiredUnit,
        RemoconUnit,
        DataGridView,
        BranchEquipment,
        FM_ControllerUnit,
        BranchBox,
        TableLayoutPanel,
        RBPipeUnit, //R&BPipeUnit
        Toolbar,
        Viewer,
        Splitter,
        ToolStripComboBoxControl,
        ToolStripTextBoxControl,
        TableOfContents,
        TOCTree,
        C1Chart,
    }

    public enum eum_Database
    {
        DesignInfo,
        TypeData,
    }

    public enum eum_ErrorMessage
    {
        Read,
        Write,
        noData
    }


    /// <summary>
    /// TAX manage
    /// </summary>
    public enum eum_TAX
    {
        Self,
        External
    }

    public enum enm_Currency
    {
        Local, Foreign
    }

    #endregion

    #region Public Enum Hot key

    /// <summary>
    /// Command line argument
    /// </summary>
    public struct _ArgumentInfo
    {
        public int ArgNo;
        public string Argument;
    }
    #endregion

    #region Public Enum by Design Information

    /// <summary>
    /// MaterialKind manage
    /// </summary>
    public enum enm_MaterialKind : int
    {
        /// <summary>
        /// Both members are negative, so any code that reads a value of zero or more as a material
        /// kind cannot mistake it for one of these.
        /// </summary>
        UserOption = -10,
        Others = -100
    }

    #endregion

    #region prefrence

    /// <summary>
    /// Preference group
    /// </summary>
    public enum enm_PrefGroup : int
    {
        /// <summary>
        /// Groups are numbered from 1, so Temperature is 1, Surface 2 and PelletBoiler 25; a new
        /// group belongs at the end to keep the others' numbers.
        /// </summary>
        Temperature = 1,
        Surface,
        Volume,
        Capacity,
        Dimension,
        Energy,
        CO2_Emission,
        Weight,
        Gas_Energy,
        Language,
        /// <summary>
        /// dummy1 and dummy2 hold 11 and 15 so Brand stays 12 and District stays 16.
        /// </summary>
        dummy1,
        Brand,
        Naming,//初期:なし
        OutFldr,
        dummy2,
        District,
        DataFoldr, //データ保存先

        Currency, //通貨設定
        Electric, //PRO 電気代単価設定
        NightSetback, //ナイトセットバックCAPA(PRO)
        ZeroCapa,	//PRO Item計で0を足しこまない
        ConnectSort,	//PRO 室内ユニットの空調機名を使用して件数管理を行う
        GasBoiler
        , FuelBoiler
        , LPGBoiler
        , PelletBoiler

    }
    #endregion
}
