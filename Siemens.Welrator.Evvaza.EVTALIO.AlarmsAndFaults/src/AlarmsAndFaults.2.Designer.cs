namespace Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults.Resources {
    internal partial class AlarmsAndFaults {
        
        internal static string lbl_01716_infotext {
            get {
                return ResourceManager.GetString("lbl_01716_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01730 {
            get {
                return ResourceManager.GetString("lbl_01730", resourceCulture);
            }
        }
        
        internal static string lbl_01730_infotext {
            get {
                return ResourceManager.GetString("lbl_01730_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01745 {
            get {
                return ResourceManager.GetString("lbl_01745", resourceCulture);
            }
        }
        
        internal static string lbl_01750 {
            get {
                return ResourceManager.GetString("lbl_01750", resourceCulture);
            }
        }
        
        internal static string lbl_01750_infotext {
            get {
                return ResourceManager.GetString("lbl_01750_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01751 {
            get {
                return ResourceManager.GetString("lbl_01751", resourceCulture);
            }
        }
        
        internal static string lbl_01751_infotext {
            get {
                return ResourceManager.GetString("lbl_01751_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01752 {
            get {
                return ResourceManager.GetString("lbl_01752", resourceCulture);
            }
        }
        
        internal static string lbl_01752_infotext {
            get {
                return ResourceManager.GetString("lbl_01752_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01770 {
            get {
                return ResourceManager.GetString("lbl_01770", resourceCulture);
            }
        }
        
        internal static string lbl_01770_infotext {
            get {
                return ResourceManager.GetString("lbl_01770_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01772 {
            get {
                return ResourceManager.GetString("lbl_01772", resourceCulture);
            }
        }
        
        internal static string lbl_01773 {
            get {
                return ResourceManager.GetString("lbl_01773", resourceCulture);
            }
        }
        
        internal static string lbl_01773_infotext {
            get {
                return ResourceManager.GetString("lbl_01773_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01774 {
            get {
                return ResourceManager.GetString("lbl_01774", resourceCulture);
            }
        }
        
        internal static string lbl_01786 {
            get {
                return ResourceManager.GetString("lbl_01786", resourceCulture);
            }
        }
        
        internal static string lbl_01788 {
            get {
                return ResourceManager.GetString("lbl_01788", resourceCulture);
            }
        }
        
        internal static string lbl_01789 {
            get {
                return ResourceManager.GetString("lbl_01789", resourceCulture);
            }
        }
        
        internal static string lbl_01790 {
            get {
                return ResourceManager.GetString("lbl_01790", resourceCulture);
            }
        }
        
        internal static string lbl_01794 {
            get {
                return ResourceManager.GetString("lbl_01794", resourceCulture);
            }
        }
        
        internal static string lbl_01795 {
            get {
                return ResourceManager.GetString("lbl_01795", resourceCulture);
            }
        }
        
        internal static string lbl_01796 {
            get {
                return ResourceManager.GetString("lbl_01796", resourceCulture);
            }
        }
        
        internal static string lbl_01796_infotext {
            get {
                return ResourceManager.GetString("lbl_01796_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01797 {
            get {
                return ResourceManager.GetString("lbl_01797", resourceCulture);
            }
        }
        
        internal static string lbl_01797_infotext {
            get {
                return ResourceManager.GetString("lbl_01797_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01798 {
            get {
                return ResourceManager.GetString("lbl_01798", resourceCulture);
            }
        }
        
        internal static string lbl_01799 {
            get {
                return ResourceManager.GetString("lbl_01799", resourceCulture);
            }
        }
        
        internal static string lbl_01900 {
            get {
                return ResourceManager.GetString("lbl_01900", resourceCulture);
            }
        }
        
        internal static string lbl_01900_infotext {
            get {
                return ResourceManager.GetString("lbl_01900_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01902 {
            get {
                return ResourceManager.GetString("lbl_01902", resourceCulture);
            }
        }
        
        internal static string lbl_01902_infotext {
            get {
                return ResourceManager.GetString("lbl_01902_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01910 {
            get {
                return ResourceManager.GetString("lbl_01910", resourceCulture);
            }
        }
        
        internal static string lbl_01911 {
            get {
                return ResourceManager.GetString("lbl_01911", resourceCulture);
            }
        }
        
        internal static string lbl_01921 {
            get {
                return ResourceManager.GetString("lbl_01921", resourceCulture);
            }
        }
        
        internal static string lbl_01930 {
            get {
                return ResourceManager.GetString("lbl_01930", resourceCulture);
            }
        }
        
        internal static string lbl_01930_infotext {
            get {
                return ResourceManager.GetString("lbl_01930_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01931 {
            get {
                return ResourceManager.GetString("lbl_01931", resourceCulture);
            }
        }
        
        internal static string lbl_01931_infotext {
            get {
                return ResourceManager.GetString("lbl_01931_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01940 {
            get {
                return ResourceManager.GetString("lbl_01940", resourceCulture);
            }
        }
        
        internal static string lbl_01941 {
            get {
                return ResourceManager.GetString("lbl_01941", resourceCulture);
            }
        }
        
        internal static string lbl_01943 {
            get {
                return ResourceManager.GetString("lbl_01943", resourceCulture);
            }
        }
        
        internal static string lbl_01945 {
            get {
                return ResourceManager.GetString("lbl_01945", resourceCulture);
            }
        }
        
        internal static string lbl_01945_infotext {
            get {
                return ResourceManager.GetString("lbl_01945_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01946 {
            get {
                return ResourceManager.GetString("lbl_01946", resourceCulture);
            }
        }
        
        internal static string lbl_01946_infotext {
            get {
                return ResourceManager.GetString("lbl_01946_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01950 {
            get {
                return ResourceManager.GetString("lbl_01950", resourceCulture);
            }
        }
        
        internal static string lbl_01951 {
            get {
                return ResourceManager.GetString("lbl_01951", resourceCulture);
            }
        }
        
        internal static string lbl_01951_infotext {
            get {
                return ResourceManager.GetString("lbl_01951_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01952 {
            get {
                return ResourceManager.GetString("lbl_01952", resourceCulture);
            }
        }
        
        internal static string lbl_01952_infotext {
            get {
                return ResourceManager.GetString("lbl_01952_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01953 {
            get {
                return ResourceManager.GetString("lbl_01953", resourceCulture);
            }
        }
        
        internal static string lbl_01953_infotext {
            get {
                return ResourceManager.GetString("lbl_01953_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01954 {
            get {
                return ResourceManager.GetString("lbl_01954", resourceCulture);
            }
        }
        
        internal static string lbl_01954_infotext {
            get {
                return ResourceManager.GetString("lbl_01954_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_01955 {
            get {
                return ResourceManager.GetString("lbl_01955", resourceCulture);
            }
        }
        
        internal static string lbl_01955_infotext {
            get {
                return ResourceManager.GetString("lbl_01955_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02050 {
            get {
                return ResourceManager.GetString("lbl_02050", resourceCulture);
            }
        }
        
        internal static string lbl_02051 {
            get {
                return ResourceManager.GetString("lbl_02051", resourceCulture);
            }
        }
        
        internal static string lbl_02051_infotext {
            get {
                return ResourceManager.GetString("lbl_02051_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02055 {
            get {
                return ResourceManager.GetString("lbl_02055", resourceCulture);
            }
        }
        
        internal static string lbl_02056 {
            get {
                return ResourceManager.GetString("lbl_02056", resourceCulture);
            }
        }
        
        internal static string lbl_02057 {
            get {
                return ResourceManager.GetString("lbl_02057", resourceCulture);
            }
        }
        
        internal static string lbl_02058 {
            get {
                return ResourceManager.GetString("lbl_02058", resourceCulture);
            }
        }
        
        internal static string lbl_02059 {
            get {
                return ResourceManager.GetString("lbl_02059", resourceCulture);
            }
        }
        
        internal static string lbl_02060 {
            get {
                return ResourceManager.GetString("lbl_02060", resourceCulture);
            }
        }
        
        internal static string lbl_02061 {
            get {
                return ResourceManager.GetString("lbl_02061", resourceCulture);
            }
        }
        
        internal static string lbl_02062 {
            get {
                return ResourceManager.GetString("lbl_02062", resourceCulture);
            }
        }
        
        internal static string lbl_02063 {
            get {
                return ResourceManager.GetString("lbl_02063", resourceCulture);
            }
        }
        
        internal static string lbl_02063_infotext {
            get {
                return ResourceManager.GetString("lbl_02063_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02070 {
            get {
                return ResourceManager.GetString("lbl_02070", resourceCulture);
            }
        }
        
        internal static string lbl_02075 {
            get {
                return ResourceManager.GetString("lbl_02075", resourceCulture);
            }
        }
        
        internal static string lbl_02080 {
            get {
                return ResourceManager.GetString("lbl_02080", resourceCulture);
            }
        }
        
        internal static string lbl_02095 {
            get {
                return ResourceManager.GetString("lbl_02095", resourceCulture);
            }
        }
        
        internal static string lbl_02096 {
            get {
                return ResourceManager.GetString("lbl_02096", resourceCulture);
            }
        }
        
        internal static string lbl_02096_infotext {
            get {
                return ResourceManager.GetString("lbl_02096_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02097 {
            get {
                return ResourceManager.GetString("lbl_02097", resourceCulture);
            }
        }
        
        internal static string lbl_02098 {
            get {
                return ResourceManager.GetString("lbl_02098", resourceCulture);
            }
        }
        
        internal static string lbl_02098_infotext {
            get {
                return ResourceManager.GetString("lbl_02098_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02099 {
            get {
                return ResourceManager.GetString("lbl_02099", resourceCulture);
            }
        }
        
        internal static string lbl_02100 {
            get {
                return ResourceManager.GetString("lbl_02100", resourceCulture);
            }
        }
        
        internal static string lbl_02100_infotext {
            get {
                return ResourceManager.GetString("lbl_02100_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02150 {
            get {
                return ResourceManager.GetString("lbl_02150", resourceCulture);
            }
        }
        
        internal static string lbl_02150_infotext {
            get {
                return ResourceManager.GetString("lbl_02150_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02151 {
            get {
                return ResourceManager.GetString("lbl_02151", resourceCulture);
            }
        }
        
        internal static string lbl_02151_infotext {
            get {
                return ResourceManager.GetString("lbl_02151_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_02152 {
            get {
                return ResourceManager.GetString("lbl_02152", resourceCulture);
            }
        }
        
        internal static string lbl_02152_infotext {
            get {
                return ResourceManager.GetString("lbl_02152_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_03000 {
            get {
                return ResourceManager.GetString("lbl_03000", resourceCulture);
            }
        }
        
        internal static string lbl_03000_infotext {
            get {
                return ResourceManager.GetString("lbl_03000_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_03001 {
            get {
                return ResourceManager.GetString("lbl_03001", resourceCulture);
            }
        }
        
        internal static string lbl_03001_infotext {
            get {
                return ResourceManager.GetString("lbl_03001_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_03505 {
            get {
                return ResourceManager.GetString("lbl_03505", resourceCulture);
            }
        }
        
        internal static string lbl_03505_infotext {
            get {
                return ResourceManager.GetString("lbl_03505_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_03506 {
            get {
                return ResourceManager.GetString("lbl_03506", resourceCulture);
            }
        }
        
        internal static string lbl_03506_infotext {
            get {
                return ResourceManager.GetString("lbl_03506_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_03510 {
            get {
                return ResourceManager.GetString("lbl_03510", resourceCulture);
            }
        }
        
        internal static string lbl_03510_infotext {
            get {
                return ResourceManager.GetString("lbl_03510_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_03520 {
            get {
                return ResourceManager.GetString("lbl_03520", resourceCulture);
            }
        }
        
        internal static string lbl_03520_infotext {
            get {
                return ResourceManager.GetString("lbl_03520_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_03590 {
            get {
                return ResourceManager.GetString("lbl_03590", resourceCulture);
            }
        }
        
        internal static string lbl_03590_infotext {
            get {
                return ResourceManager.GetString("lbl_03590_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_05000 {
            get {
                return ResourceManager.GetString("lbl_05000", resourceCulture);
            }
        }
        
        internal static string lbl_05001 {
            get {
                return ResourceManager.GetString("lbl_05001", resourceCulture);
            }
        }
        
        internal static string lbl_05002 {
            get {
                return ResourceManager.GetString("lbl_05002", resourceCulture);
            }
        }
        
        internal static string lbl_05003 {
            get {
                return ResourceManager.GetString("lbl_05003", resourceCulture);
            }
        }
        
        internal static string lbl_05004 {
            get {
                return ResourceManager.GetString("lbl_05004", resourceCulture);
            }
        }
        
        internal static string lbl_05005 {
            get {
                return ResourceManager.GetString("lbl_05005", resourceCulture);
            }
        }
        
        internal static string lbl_05005_infotext {
            get {
                return ResourceManager.GetString("lbl_05005_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_05006 {
            get {
                return ResourceManager.GetString("lbl_05006", resourceCulture);
            }
        }
        
        internal static string lbl_05007 {
            get {
                return ResourceManager.GetString("lbl_05007", resourceCulture);
            }
        }
        
        internal static string lbl_05054 {
            get {
                return ResourceManager.GetString("lbl_05054", resourceCulture);
            }
        }
        
        internal static string lbl_05054_infotext {
            get {
                return ResourceManager.GetString("lbl_05054_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_05065 {
            get {
                return ResourceManager.GetString("lbl_05065", resourceCulture);
            }
        }
        
        internal static string lbl_05065_infotext {
            get {
                return ResourceManager.GetString("lbl_05065_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_05118 {
            get {
                return ResourceManager.GetString("lbl_05118", resourceCulture);
            }
        }
        
        internal static string lbl_05118_infotext {
            get {
                return ResourceManager.GetString("lbl_05118_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_05119 {
            get {
                return ResourceManager.GetString("lbl_05119", resourceCulture);
            }
        }
        
        internal static string lbl_05119_infotext {
            get {
                return ResourceManager.GetString("lbl_05119_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_06310 {
            get {
                return ResourceManager.GetString("lbl_06310", resourceCulture);
            }
        }
        
        internal static string lbl_06921 {
            get {
                return ResourceManager.GetString("lbl_06921", resourceCulture);
            }
        }
        
        internal static string lbl_06922 {
            get {
                return ResourceManager.GetString("lbl_06922", resourceCulture);
            }
        }
        
        internal static string lbl_06922_infotext {
            get {
                return ResourceManager.GetString("lbl_06922_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07011 {
            get {
                return ResourceManager.GetString("lbl_07011", resourceCulture);
            }
        }
        
        internal static string lbl_07011_infotext {
            get {
                return ResourceManager.GetString("lbl_07011_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07012 {
            get {
                return ResourceManager.GetString("lbl_07012", resourceCulture);
            }
        }
        
        internal static string lbl_07012_infotext {
            get {
                return ResourceManager.GetString("lbl_07012_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07013 {
            get {
                return ResourceManager.GetString("lbl_07013", resourceCulture);
            }
        }
        
        internal static string lbl_07013_infotext {
            get {
                return ResourceManager.GetString("lbl_07013_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07014 {
            get {
                return ResourceManager.GetString("lbl_07014", resourceCulture);
            }
        }
        
        internal static string lbl_07014_infotext {
            get {
                return ResourceManager.GetString("lbl_07014_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07015 {
            get {
                return ResourceManager.GetString("lbl_07015", resourceCulture);
            }
        }
        
        internal static string lbl_07015_infotext {
            get {
                return ResourceManager.GetString("lbl_07015_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07016 {
            get {
                return ResourceManager.GetString("lbl_07016", resourceCulture);
            }
        }
        
        internal static string lbl_07016_infotext {
            get {
                return ResourceManager.GetString("lbl_07016_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07042 {
            get {
                return ResourceManager.GetString("lbl_07042", resourceCulture);
            }
        }
        
        internal static string lbl_07043 {
            get {
                return ResourceManager.GetString("lbl_07043", resourceCulture);
            }
        }
        
        internal static string lbl_07044 {
            get {
                return ResourceManager.GetString("lbl_07044", resourceCulture);
            }
        }
        
        internal static string lbl_07045 {
            get {
                return ResourceManager.GetString("lbl_07045", resourceCulture);
            }
        }
        
        internal static string lbl_07080 {
            get {
                return ResourceManager.GetString("lbl_07080", resourceCulture);
            }
        }
        
        internal static string lbl_07080_infotext {
            get {
                return ResourceManager.GetString("lbl_07080_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07082 {
            get {
                return ResourceManager.GetString("lbl_07082", resourceCulture);
            }
        }
        
        internal static string lbl_07082_infotext {
            get {
                return ResourceManager.GetString("lbl_07082_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07083 {
            get {
                return ResourceManager.GetString("lbl_07083", resourceCulture);
            }
        }
        
        internal static string lbl_07083_infotext {
            get {
                return ResourceManager.GetString("lbl_07083_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07084 {
            get {
                return ResourceManager.GetString("lbl_07084", resourceCulture);
            }
        }
        
        internal static string lbl_07084_infotext {
            get {
                return ResourceManager.GetString("lbl_07084_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07085 {
            get {
                return ResourceManager.GetString("lbl_07085", resourceCulture);
            }
        }
        
        internal static string lbl_07085_infotext {
            get {
                return ResourceManager.GetString("lbl_07085_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07086 {
            get {
                return ResourceManager.GetString("lbl_07086", resourceCulture);
            }
        }
        
        internal static string lbl_07086_infotext {
            get {
                return ResourceManager.GetString("lbl_07086_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07088 {
            get {
                return ResourceManager.GetString("lbl_07088", resourceCulture);
            }
        }
        
        internal static string lbl_07088_infotext {
            get {
                return ResourceManager.GetString("lbl_07088_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07089 {
            get {
                return ResourceManager.GetString("lbl_07089", resourceCulture);
            }
        }
        
        internal static string lbl_07092 {
            get {
                return ResourceManager.GetString("lbl_07092", resourceCulture);
            }
        }
        
        internal static string lbl_07092_infotext {
            get {
                return ResourceManager.GetString("lbl_07092_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07094 {
            get {
                return ResourceManager.GetString("lbl_07094", resourceCulture);
            }
        }
        
        internal static string lbl_07094_infotext {
            get {
                return ResourceManager.GetString("lbl_07094_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07100 {
            get {
                return ResourceManager.GetString("lbl_07100", resourceCulture);
            }
        }
        
        internal static string lbl_07100_infotext {
            get {
                return ResourceManager.GetString("lbl_07100_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07110 {
            get {
                return ResourceManager.GetString("lbl_07110", resourceCulture);
            }
        }
        
        internal static string lbl_07110_infotext {
            get {
                return ResourceManager.GetString("lbl_07110_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07200 {
            get {
                return ResourceManager.GetString("lbl_07200", resourceCulture);
            }
        }
        
        internal static string lbl_07220 {
            get {
                return ResourceManager.GetString("lbl_07220", resourceCulture);
            }
        }
        
        internal static string lbl_07300 {
            get {
                return ResourceManager.GetString("lbl_07300", resourceCulture);
            }
        }
        
        internal static string lbl_07320 {
            get {
                return ResourceManager.GetString("lbl_07320", resourceCulture);
            }
        }
        
        internal static string lbl_07320_infotext {
            get {
                return ResourceManager.GetString("lbl_07320_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07321 {
            get {
                return ResourceManager.GetString("lbl_07321", resourceCulture);
            }
        }
        
        internal static string lbl_07330 {
            get {
                return ResourceManager.GetString("lbl_07330", resourceCulture);
            }
        }
        
        internal static string lbl_07331 {
            get {
                return ResourceManager.GetString("lbl_07331", resourceCulture);
            }
        }
        
        internal static string lbl_07332 {
            get {
                return ResourceManager.GetString("lbl_07332", resourceCulture);
            }
        }
        
        internal static string lbl_07332_infotext {
            get {
                return ResourceManager.GetString("lbl_07332_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07350 {
            get {
                return ResourceManager.GetString("lbl_07350", resourceCulture);
            }
        }
        
        internal static string lbl_07350_infotext {
            get {
                return ResourceManager.GetString("lbl_07350_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07400 {
            get {
                return ResourceManager.GetString("lbl_07400", resourceCulture);
            }
        }
        
        internal static string lbl_07401 {
            get {
                return ResourceManager.GetString("lbl_07401", resourceCulture);
            }
        }
        
        internal static string lbl_07402 {
            get {
                return ResourceManager.GetString("lbl_07402", resourceCulture);
            }
        }
        
        internal static string lbl_07403 {
            get {
                return ResourceManager.GetString("lbl_07403", resourceCulture);
            }
        }
        
        internal static string lbl_07404 {
            get {
                return ResourceManager.GetString("lbl_07404", resourceCulture);
            }
        }
        
        internal static string lbl_07405 {
            get {
                return ResourceManager.GetString("lbl_07405", resourceCulture);
            }
        }
        
        internal static string lbl_07406 {
            get {
                return ResourceManager.GetString("lbl_07406", resourceCulture);
            }
        }
        
        internal static string lbl_07407 {
            get {
                return ResourceManager.GetString("lbl_07407", resourceCulture);
            }
        }
        
        internal static string lbl_07409 {
            get {
                return ResourceManager.GetString("lbl_07409", resourceCulture);
            }
        }
        
        internal static string lbl_07409_infotext {
            get {
                return ResourceManager.GetString("lbl_07409_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07410 {
            get {
                return ResourceManager.GetString("lbl_07410", resourceCulture);
            }
        }
        
        internal static string lbl_07411 {
            get {
                return ResourceManager.GetString("lbl_07411", resourceCulture);
            }
        }
        
        internal static string lbl_07412 {
            get {
                return ResourceManager.GetString("lbl_07412", resourceCulture);
            }
        }
        
        internal static string lbl_07412_infotext {
            get {
                return ResourceManager.GetString("lbl_07412_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07413 {
            get {
                return ResourceManager.GetString("lbl_07413", resourceCulture);
            }
        }
        
        internal static string lbl_07416 {
            get {
                return ResourceManager.GetString("lbl_07416", resourceCulture);
            }
        }
        
        internal static string lbl_07416_infotext {
            get {
                return ResourceManager.GetString("lbl_07416_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07417 {
            get {
                return ResourceManager.GetString("lbl_07417", resourceCulture);
            }
        }
        
        internal static string lbl_07417_infotext {
            get {
                return ResourceManager.GetString("lbl_07417_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07422 {
            get {
                return ResourceManager.GetString("lbl_07422", resourceCulture);
            }
        }
        
        internal static string lbl_07426 {
            get {
                return ResourceManager.GetString("lbl_07426", resourceCulture);
            }
        }
        
        internal static string lbl_07426_infotext {
            get {
                return ResourceManager.GetString("lbl_07426_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07428 {
            get {
                return ResourceManager.GetString("lbl_07428", resourceCulture);
            }
        }
        
        internal static string lbl_07428_infotext {
            get {
                return ResourceManager.GetString("lbl_07428_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07434 {
            get {
                return ResourceManager.GetString("lbl_07434", resourceCulture);
            }
        }
        
        internal static string lbl_07435 {
            get {
                return ResourceManager.GetString("lbl_07435", resourceCulture);
            }
        }
        
        internal static string lbl_07435_infotext {
            get {
                return ResourceManager.GetString("lbl_07435_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07439 {
            get {
                return ResourceManager.GetString("lbl_07439", resourceCulture);
            }
        }
        
        internal static string lbl_07439_infotext {
            get {
                return ResourceManager.GetString("lbl_07439_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07447 {
            get {
                return ResourceManager.GetString("lbl_07447", resourceCulture);
            }
        }
        
        internal static string lbl_07447_infotext {
            get {
                return ResourceManager.GetString("lbl_07447_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07448 {
            get {
                return ResourceManager.GetString("lbl_07448", resourceCulture);
            }
        }
        
        internal static string lbl_07449 {
            get {
                return ResourceManager.GetString("lbl_07449", resourceCulture);
            }
        }
        
        internal static string lbl_07449_infotext {
            get {
                return ResourceManager.GetString("lbl_07449_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07500 {
            get {
                return ResourceManager.GetString("lbl_07500", resourceCulture);
            }
        }
        
        internal static string lbl_07500_infotext {
            get {
                return ResourceManager.GetString("lbl_07500_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07501 {
            get {
                return ResourceManager.GetString("lbl_07501", resourceCulture);
            }
        }
        
        internal static string lbl_07501_infotext {
            get {
                return ResourceManager.GetString("lbl_07501_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07502 {
            get {
                return ResourceManager.GetString("lbl_07502", resourceCulture);
            }
        }
        
        internal static string lbl_07502_infotext {
            get {
                return ResourceManager.GetString("lbl_07502_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07504 {
            get {
                return ResourceManager.GetString("lbl_07504", resourceCulture);
            }
        }
        
        internal static string lbl_07504_infotext {
            get {
                return ResourceManager.GetString("lbl_07504_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07509 {
            get {
                return ResourceManager.GetString("lbl_07509", resourceCulture);
            }
        }
        
        internal static string lbl_07509_infotext {
            get {
                return ResourceManager.GetString("lbl_07509_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07510 {
            get {
                return ResourceManager.GetString("lbl_07510", resourceCulture);
            }
        }
        
        internal static string lbl_07510_infotext {
            get {
                return ResourceManager.GetString("lbl_07510_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07511 {
            get {
                return ResourceManager.GetString("lbl_07511", resourceCulture);
            }
        }
        
        internal static string lbl_07511_infotext {
            get {
                return ResourceManager.GetString("lbl_07511_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07512 {
            get {
                return ResourceManager.GetString("lbl_07512", resourceCulture);
            }
        }
        
        internal static string lbl_07512_infotext {
            get {
                return ResourceManager.GetString("lbl_07512_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07514 {
            get {
                return ResourceManager.GetString("lbl_07514", resourceCulture);
            }
        }
        
        internal static string lbl_07515 {
            get {
                return ResourceManager.GetString("lbl_07515", resourceCulture);
            }
        }
        
        internal static string lbl_07515_infotext {
            get {
                return ResourceManager.GetString("lbl_07515_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07516 {
            get {
                return ResourceManager.GetString("lbl_07516", resourceCulture);
            }
        }
        
        internal static string lbl_07516_infotext {
            get {
                return ResourceManager.GetString("lbl_07516_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07517 {
            get {
                return ResourceManager.GetString("lbl_07517", resourceCulture);
            }
        }
        
        internal static string lbl_07517_infotext {
            get {
                return ResourceManager.GetString("lbl_07517_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07518 {
            get {
                return ResourceManager.GetString("lbl_07518", resourceCulture);
            }
        }
        
        internal static string lbl_07518_infotext {
            get {
                return ResourceManager.GetString("lbl_07518_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07530 {
            get {
                return ResourceManager.GetString("lbl_07530", resourceCulture);
            }
        }
        
        internal static string lbl_07531 {
            get {
                return ResourceManager.GetString("lbl_07531", resourceCulture);
            }
        }
        
        internal static string lbl_07541 {
            get {
                return ResourceManager.GetString("lbl_07541", resourceCulture);
            }
        }
        
        internal static string lbl_07545 {
            get {
                return ResourceManager.GetString("lbl_07545", resourceCulture);
            }
        }
        
        internal static string lbl_07545_infotext {
            get {
                return ResourceManager.GetString("lbl_07545_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07550 {
            get {
                return ResourceManager.GetString("lbl_07550", resourceCulture);
            }
        }
        
        internal static string lbl_07550_infotext {
            get {
                return ResourceManager.GetString("lbl_07550_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_07551 {
            get {
                return ResourceManager.GetString("lbl_07551", resourceCulture);
            }
        }
    }
}
