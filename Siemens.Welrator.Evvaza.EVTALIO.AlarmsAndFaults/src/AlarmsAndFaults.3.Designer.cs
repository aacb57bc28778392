#pragma warning disable 1591

namespace Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults.Resources {
    
    
    internal partial class AlarmsAndFaults {
        
        internal static string lbl_31135 {
            get {
                return ResourceManager.GetString("lbl_31135", resourceCulture);
            }
        }
        
        internal static string lbl_31135_infotext {
            get {
                return ResourceManager.GetString("lbl_31135_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31136 {
            get {
                return ResourceManager.GetString("lbl_31136", resourceCulture);
            }
        }
        
        internal static string lbl_31136_infotext {
            get {
                return ResourceManager.GetString("lbl_31136_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31137 {
            get {
                return ResourceManager.GetString("lbl_31137", resourceCulture);
            }
        }
        
        internal static string lbl_31137_infotext {
            get {
                return ResourceManager.GetString("lbl_31137_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31138 {
            get {
                return ResourceManager.GetString("lbl_31138", resourceCulture);
            }
        }
        
        internal static string lbl_31138_infotext {
            get {
                return ResourceManager.GetString("lbl_31138_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31142 {
            get {
                return ResourceManager.GetString("lbl_31142", resourceCulture);
            }
        }
        
        internal static string lbl_31150 {
            get {
                return ResourceManager.GetString("lbl_31150", resourceCulture);
            }
        }
        
        internal static string lbl_31150_infotext {
            get {
                return ResourceManager.GetString("lbl_31150_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31151 {
            get {
                return ResourceManager.GetString("lbl_31151", resourceCulture);
            }
        }
        
        internal static string lbl_31151_infotext {
            get {
                return ResourceManager.GetString("lbl_31151_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31152 {
            get {
                return ResourceManager.GetString("lbl_31152", resourceCulture);
            }
        }
        
        internal static string lbl_31152_infotext {
            get {
                return ResourceManager.GetString("lbl_31152_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31153 {
            get {
                return ResourceManager.GetString("lbl_31153", resourceCulture);
            }
        }
        
        internal static string lbl_31153_infotext {
            get {
                return ResourceManager.GetString("lbl_31153_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31160 {
            get {
                return ResourceManager.GetString("lbl_31160", resourceCulture);
            }
        }
        
        internal static string lbl_31160_infotext {
            get {
                return ResourceManager.GetString("lbl_31160_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31161 {
            get {
                return ResourceManager.GetString("lbl_31161", resourceCulture);
            }
        }
        
        internal static string lbl_31161_infotext {
            get {
                return ResourceManager.GetString("lbl_31161_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31163 {
            get {
                return ResourceManager.GetString("lbl_31163", resourceCulture);
            }
        }
        
        internal static string lbl_31163_infotext {
            get {
                return ResourceManager.GetString("lbl_31163_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31400 {
            get {
                return ResourceManager.GetString("lbl_31400", resourceCulture);
            }
        }
        
        internal static string lbl_31400_infotext {
            get {
                return ResourceManager.GetString("lbl_31400_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31401 {
            get {
                return ResourceManager.GetString("lbl_31401", resourceCulture);
            }
        }
        
        internal static string lbl_31401_infotext {
            get {
                return ResourceManager.GetString("lbl_31401_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31405 {
            get {
                return ResourceManager.GetString("lbl_31405", resourceCulture);
            }
        }
        
        internal static string lbl_31405_infotext {
            get {
                return ResourceManager.GetString("lbl_31405_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31407 {
            get {
                return ResourceManager.GetString("lbl_31407", resourceCulture);
            }
        }
        
        internal static string lbl_31407_infotext {
            get {
                return ResourceManager.GetString("lbl_31407_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31410 {
            get {
                return ResourceManager.GetString("lbl_31410", resourceCulture);
            }
        }
        
        internal static string lbl_31410_infotext {
            get {
                return ResourceManager.GetString("lbl_31410_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31411 {
            get {
                return ResourceManager.GetString("lbl_31411", resourceCulture);
            }
        }
        
        internal static string lbl_31411_infotext {
            get {
                return ResourceManager.GetString("lbl_31411_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31412 {
            get {
                return ResourceManager.GetString("lbl_31412", resourceCulture);
            }
        }
        
        internal static string lbl_31412_infotext {
            get {
                return ResourceManager.GetString("lbl_31412_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31414 {
            get {
                return ResourceManager.GetString("lbl_31414", resourceCulture);
            }
        }
        
        internal static string lbl_31414_infotext {
            get {
                return ResourceManager.GetString("lbl_31414_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31415_infotext {
            get {
                return ResourceManager.GetString("lbl_31415_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31415 {
            get {
                return ResourceManager.GetString("lbl_31415", resourceCulture);
            }
        }
        
        internal static string lbl_31418 {
            get {
                return ResourceManager.GetString("lbl_31418", resourceCulture);
            }
        }
        
        internal static string lbl_31418_infotext {
            get {
                return ResourceManager.GetString("lbl_31418_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31419 {
            get {
                return ResourceManager.GetString("lbl_31419", resourceCulture);
            }
        }
        
        internal static string lbl_31419_infotext {
            get {
                return ResourceManager.GetString("lbl_31419_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31421 {
            get {
                return ResourceManager.GetString("lbl_31421", resourceCulture);
            }
        }
        
        internal static string lbl_31421_infotext {
            get {
                return ResourceManager.GetString("lbl_31421_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31422 {
            get {
                return ResourceManager.GetString("lbl_31422", resourceCulture);
            }
        }
        
        internal static string lbl_31422_infotext {
            get {
                return ResourceManager.GetString("lbl_31422_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31429 {
            get {
                return ResourceManager.GetString("lbl_31429", resourceCulture);
            }
        }
        
        internal static string lbl_31429_infotext {
            get {
                return ResourceManager.GetString("lbl_31429_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31431 {
            get {
                return ResourceManager.GetString("lbl_31431", resourceCulture);
            }
        }
        
        internal static string lbl_31431_infotext {
            get {
                return ResourceManager.GetString("lbl_31431_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31432 {
            get {
                return ResourceManager.GetString("lbl_31432", resourceCulture);
            }
        }
        
        internal static string lbl_31432_infotext {
            get {
                return ResourceManager.GetString("lbl_31432_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31442 {
            get {
                return ResourceManager.GetString("lbl_31442", resourceCulture);
            }
        }
        
        internal static string lbl_31443_infotext {
            get {
                return ResourceManager.GetString("lbl_31443_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31443 {
            get {
                return ResourceManager.GetString("lbl_31443", resourceCulture);
            }
        }
        
        internal static string lbl_31460 {
            get {
                return ResourceManager.GetString("lbl_31460", resourceCulture);
            }
        }
        
        internal static string lbl_31460_infotext {
            get {
                return ResourceManager.GetString("lbl_31460_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31461 {
            get {
                return ResourceManager.GetString("lbl_31461", resourceCulture);
            }
        }
        
        internal static string lbl_31461_infotext {
            get {
                return ResourceManager.GetString("lbl_31461_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31462 {
            get {
                return ResourceManager.GetString("lbl_31462", resourceCulture);
            }
        }
        
        internal static string lbl_31462_infotext {
            get {
                return ResourceManager.GetString("lbl_31462_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31463 {
            get {
                return ResourceManager.GetString("lbl_31463", resourceCulture);
            }
        }
        
        internal static string lbl_31463_infotext {
            get {
                return ResourceManager.GetString("lbl_31463_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31470 {
            get {
                return ResourceManager.GetString("lbl_31470", resourceCulture);
            }
        }
        
        internal static string lbl_31500 {
            get {
                return ResourceManager.GetString("lbl_31500", resourceCulture);
            }
        }
        
        internal static string lbl_31501_infotext {
            get {
                return ResourceManager.GetString("lbl_31501_infotext", resourceCulture);
            }
        }

        internal static string lbl_31501 {
            get {
                return ResourceManager.GetString("lbl_31501", resourceCulture);
            }
        }

        internal static string lbl_31502 {
            get {
                return ResourceManager.GetString("lbl_31502", resourceCulture);
            }
        }
        
        internal static string lbl_31503 {
            get {
                return ResourceManager.GetString("lbl_31503", resourceCulture);
            }
        }
        
        internal static string lbl_31700 {
            get {
                return ResourceManager.GetString("lbl_31700", resourceCulture);
            }
        }
        
        internal static string lbl_31700_infotext {
            get {
                return ResourceManager.GetString("lbl_31700_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31800 {
            get {
                return ResourceManager.GetString("lbl_31800", resourceCulture);
            }
        }
        
        internal static string lbl_31801 {
            get {
                return ResourceManager.GetString("lbl_31801", resourceCulture);
            }
        }
        
        internal static string lbl_31801_infotext {
            get {
                return ResourceManager.GetString("lbl_31801_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31802 {
            get {
                return ResourceManager.GetString("lbl_31802", resourceCulture);
            }
        }
        
        internal static string lbl_31802_infotext {
            get {
                return ResourceManager.GetString("lbl_31802_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31804 {
            get {
                return ResourceManager.GetString("lbl_31804", resourceCulture);
            }
        }
        
        internal static string lbl_31804_infotext {
            get {
                return ResourceManager.GetString("lbl_31804_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31805 {
            get {
                return ResourceManager.GetString("lbl_31805", resourceCulture);
            }
        }
        
        internal static string lbl_31805_infotext {
            get {
                return ResourceManager.GetString("lbl_31805_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31806 {
            get {
                return ResourceManager.GetString("lbl_31806", resourceCulture);
            }
        }
        
        internal static string lbl_31806_infotext {
            get {
                return ResourceManager.GetString("lbl_31806_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31811 {
            get {
                return ResourceManager.GetString("lbl_31811", resourceCulture);
            }
        }
        
        internal static string lbl_31812_infotext {
            get {
                return ResourceManager.GetString("lbl_31812_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31812 {
            get {
                return ResourceManager.GetString("lbl_31812", resourceCulture);
            }
        }
        
        internal static string lbl_31813 {
            get {
                return ResourceManager.GetString("lbl_31813", resourceCulture);
            }
        }
        
        internal static string lbl_31813_infotext {
            get {
                return ResourceManager.GetString("lbl_31813_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31820 {
            get {
                return ResourceManager.GetString("lbl_31820", resourceCulture);
            }
        }
        
        internal static string lbl_31820_infotext {
            get {
                return ResourceManager.GetString("lbl_31820_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31835 {
            get {
                return ResourceManager.GetString("lbl_31835", resourceCulture);
            }
        }
        
        internal static string lbl_31835_infotext {
            get {
                return ResourceManager.GetString("lbl_31835_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31836 {
            get {
                return ResourceManager.GetString("lbl_31836", resourceCulture);
            }
        }
        
        internal static string lbl_31836_infotext {
            get {
                return ResourceManager.GetString("lbl_31836_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31837 {
            get {
                return ResourceManager.GetString("lbl_31837", resourceCulture);
            }
        }
        
        internal static string lbl_31837_infotext {
            get {
                return ResourceManager.GetString("lbl_31837_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31840 {
            get {
                return ResourceManager.GetString("lbl_31840", resourceCulture);
            }
        }
        
        internal static string lbl_31840_infotext {
            get {
                return ResourceManager.GetString("lbl_31840_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31845 {
            get {
                return ResourceManager.GetString("lbl_31845", resourceCulture);
            }
        }
        
        internal static string lbl_31845_infotext {
            get {
                return ResourceManager.GetString("lbl_31845_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31850 {
            get {
                return ResourceManager.GetString("lbl_31850", resourceCulture);
            }
        }
        
        internal static string lbl_31850_infotext {
            get {
                return ResourceManager.GetString("lbl_31850_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31851 {
            get {
                return ResourceManager.GetString("lbl_31851", resourceCulture);
            }
        }
        
        internal static string lbl_31851_infotext {
            get {
                return ResourceManager.GetString("lbl_31851_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31860 {
            get {
                return ResourceManager.GetString("lbl_31860", resourceCulture);
            }
        }
        
        internal static string lbl_31860_infotext {
            get {
                return ResourceManager.GetString("lbl_31860_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31875 {
            get {
                return ResourceManager.GetString("lbl_31875", resourceCulture);
            }
        }

        internal static string lbl_31875_infotext {
            get {
                return ResourceManager.GetString("lbl_31875_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31885 {
            get {
                return ResourceManager.GetString("lbl_31885", resourceCulture);
            }
        }
        
        internal static string lbl_31885_infotext {
            get {
                return ResourceManager.GetString("lbl_31885_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31886 {
            get {
                return ResourceManager.GetString("lbl_31886", resourceCulture);
            }
        }
        
        internal static string lbl_31886_infotext {
            get {
                return ResourceManager.GetString("lbl_31886_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31887 {
            get {
                return ResourceManager.GetString("lbl_31887", resourceCulture);
            }
        }
        
        internal static string lbl_31887_infotext {
            get {
                return ResourceManager.GetString("lbl_31887_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31895 {
            get {
                return ResourceManager.GetString("lbl_31895", resourceCulture);
            }
        }
        
        internal static string lbl_31895_infotext {
            get {
                return ResourceManager.GetString("lbl_31895_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31896 {
            get {
                return ResourceManager.GetString("lbl_31896", resourceCulture);
            }
        }
        
        internal static string lbl_31896_infotext {
            get {
                return ResourceManager.GetString("lbl_31896_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31898 {
            get {
                return ResourceManager.GetString("lbl_31898", resourceCulture);
            }
        }
        
        internal static string lbl_31899 {
            get {
                return ResourceManager.GetString("lbl_31899", resourceCulture);
            }
        }
        
        internal static string lbl_31899_infotext {
            get {
                return ResourceManager.GetString("lbl_31899_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31902 {
            get {
                return ResourceManager.GetString("lbl_31902", resourceCulture);
            }
        }
        
        internal static string lbl_31902_infotext {
            get {
                return ResourceManager.GetString("lbl_31902_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31903 {
            get {
                return ResourceManager.GetString("lbl_31903", resourceCulture);
            }
        }
        
        internal static string lbl_31903_infotext {
            get {
                return ResourceManager.GetString("lbl_31903_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31905 {
            get {
                return ResourceManager.GetString("lbl_31905", resourceCulture);
            }
        }
        
        internal static string lbl_31905_infotext {
            get {
                return ResourceManager.GetString("lbl_31905_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31912 {
            get {
                return ResourceManager.GetString("lbl_31912", resourceCulture);
            }
        }
        
        internal static string lbl_31912_infotext {
            get {
                return ResourceManager.GetString("lbl_31912_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31915 {
            get {
                return ResourceManager.GetString("lbl_31915", resourceCulture);
            }
        }
        
        internal static string lbl_31915_infotext {
            get {
                return ResourceManager.GetString("lbl_31915_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31916 {
            get {
                return ResourceManager.GetString("lbl_31916", resourceCulture);
            }
        }
        
        internal static string lbl_31916_infotext {
            get {
                return ResourceManager.GetString("lbl_31916_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31920 {
            get {
                return ResourceManager.GetString("lbl_31920", resourceCulture);
            }
        }
        
        internal static string lbl_31920_infotext {
            get {
                return ResourceManager.GetString("lbl_31920_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31930 {
            get {
                return ResourceManager.GetString("lbl_31930", resourceCulture);
            }
        }
        
        internal static string lbl_31940 {
            get {
                return ResourceManager.GetString("lbl_31940", resourceCulture);
            }
        }
        
        internal static string lbl_31940_infotext {
            get {
                return ResourceManager.GetString("lbl_31940_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31950 {
            get {
                return ResourceManager.GetString("lbl_31950", resourceCulture);
            }
        }
        
        internal static string lbl_31950_infotext {
            get {
                return ResourceManager.GetString("lbl_31950_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31999 {
            get {
                return ResourceManager.GetString("lbl_31999", resourceCulture);
            }
        }
        
        internal static string lbl_31999_infotext {
            get {
                return ResourceManager.GetString("lbl_31999_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32100 {
            get {
                return ResourceManager.GetString("lbl_32100", resourceCulture);
            }
        }
        
        internal static string lbl_32100_infotext {
            get {
                return ResourceManager.GetString("lbl_32100_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32101 {
            get {
                return ResourceManager.GetString("lbl_32101", resourceCulture);
            }
        }
        
        internal static string lbl_32101_infotext {
            get {
                return ResourceManager.GetString("lbl_32101_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32103 {
            get {
                return ResourceManager.GetString("lbl_32103", resourceCulture);
            }
        }
        
        internal static string lbl_32103_infotext {
            get {
                return ResourceManager.GetString("lbl_32103_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32110_infotext {
            get {
                return ResourceManager.GetString("lbl_32110_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32110 {
            get {
                return ResourceManager.GetString("lbl_32110", resourceCulture);
            }
        }
        
        internal static string lbl_32111 {
            get {
                return ResourceManager.GetString("lbl_32111", resourceCulture);
            }
        }
        
        internal static string lbl_32111_infotext {
            get {
                return ResourceManager.GetString("lbl_32111_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32112 {
            get {
                return ResourceManager.GetString("lbl_32112", resourceCulture);
            }
        }
        
        internal static string lbl_32112_infotext {
            get {
                return ResourceManager.GetString("lbl_32112_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32115 {
            get {
                return ResourceManager.GetString("lbl_32115", resourceCulture);
            }
        }
        
        internal static string lbl_32115_infotext {
            get {
                return ResourceManager.GetString("lbl_32115_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32116 {
            get {
                return ResourceManager.GetString("lbl_32116", resourceCulture);
            }
        }
        
        internal static string lbl_32116_infotext {
            get {
                return ResourceManager.GetString("lbl_32116_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32117 {
            get {
                return ResourceManager.GetString("lbl_32117", resourceCulture);
            }
        }
        
        internal static string lbl_32117_infotext {
            get {
                return ResourceManager.GetString("lbl_32117_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32118 {
            get {
                return ResourceManager.GetString("lbl_32118", resourceCulture);
            }
        }
        
        internal static string lbl_32118_infotext {
            get {
                return ResourceManager.GetString("lbl_32118_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32120 {
            get {
                return ResourceManager.GetString("lbl_32120", resourceCulture);
            }
        }
        
        internal static string lbl_32120_infotext {
            get {
                return ResourceManager.GetString("lbl_32120_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32121 {
            get {
                return ResourceManager.GetString("lbl_32121", resourceCulture);
            }
        }
        
        internal static string lbl_32122 {
            get {
                return ResourceManager.GetString("lbl_32122", resourceCulture);
            }
        }
        
        internal static string lbl_32122_infotext {
            get {
                return ResourceManager.GetString("lbl_32122_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32123 {
            get {
                return ResourceManager.GetString("lbl_32123", resourceCulture);
            }
        }
        
        internal static string lbl_32123_infotext {
            get {
                return ResourceManager.GetString("lbl_32123_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32125 {
            get {
                return ResourceManager.GetString("lbl_32125", resourceCulture);
            }
        }
        
        internal static string lbl_32125_infotext {
            get {
                return ResourceManager.GetString("lbl_32125_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32126_infotext {
            get {
                return ResourceManager.GetString("lbl_32126_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32126 {
            get {
                return ResourceManager.GetString("lbl_32126", resourceCulture);
            }
        }
        
        internal static string lbl_32129 {
            get {
                return ResourceManager.GetString("lbl_32129", resourceCulture);
            }
        }
        
        internal static string lbl_32129_infotext {
            get {
                return ResourceManager.GetString("lbl_32129_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32130 {
            get {
                return ResourceManager.GetString("lbl_32130", resourceCulture);
            }
        }
        
        internal static string lbl_32130_infotext {
            get {
                return ResourceManager.GetString("lbl_32130_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32131 {
            get {
                return ResourceManager.GetString("lbl_32131", resourceCulture);
            }
        }
        
        internal static string lbl_32131_infotext {
            get {
                return ResourceManager.GetString("lbl_32131_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32135 {
            get {
                return ResourceManager.GetString("lbl_32135", resourceCulture);
            }
        }
        
        internal static string lbl_32135_infotext {
            get {
                return ResourceManager.GetString("lbl_32135_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32136 {
            get {
                return ResourceManager.GetString("lbl_32136", resourceCulture);
            }
        }
        
        internal static string lbl_32136_infotext {
            get {
                return ResourceManager.GetString("lbl_32136_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32137 {
            get {
                return ResourceManager.GetString("lbl_32137", resourceCulture);
            }
        }
        
        internal static string lbl_32137_infotext {
            get {
                return ResourceManager.GetString("lbl_32137_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32138 {
            get {
                return ResourceManager.GetString("lbl_32138", resourceCulture);
            }
        }
        
        internal static string lbl_32138_infotext {
            get {
                return ResourceManager.GetString("lbl_32138_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32142 {
            get {
                return ResourceManager.GetString("lbl_32142", resourceCulture);
            }
        }
        
        internal static string lbl_32150 {
            get {
                return ResourceManager.GetString("lbl_32150", resourceCulture);
            }
        }
        
        internal static string lbl_32150_infotext {
            get {
                return ResourceManager.GetString("lbl_32150_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32151 {
            get {
                return ResourceManager.GetString("lbl_32151", resourceCulture);
            }
        }
        
        internal static string lbl_32151_infotext {
            get {
                return ResourceManager.GetString("lbl_32151_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32152 {
            get {
                return ResourceManager.GetString("lbl_32152", resourceCulture);
            }
        }
        
        internal static string lbl_32152_infotext {
            get {
                return ResourceManager.GetString("lbl_32152_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32153 {
            get {
                return ResourceManager.GetString("lbl_32153", resourceCulture);
            }
        }
        
        internal static string lbl_32153_infotext {
            get {
                return ResourceManager.GetString("lbl_32153_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32160 {
            get {
                return ResourceManager.GetString("lbl_32160", resourceCulture);
            }
        }
        
        internal static string lbl_32160_infotext {
            get {
                return ResourceManager.GetString("lbl_32160_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32161 {
            get {
                return ResourceManager.GetString("lbl_32161", resourceCulture);
            }
        }
        
        internal static string lbl_32161_infotext {
            get {
                return ResourceManager.GetString("lbl_32161_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32163 {
            get {
                return ResourceManager.GetString("lbl_32163", resourceCulture);
            }
        }
        
        internal static string lbl_32163_infotext {
            get {
                return ResourceManager.GetString("lbl_32163_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32400 {
            get {
                return ResourceManager.GetString("lbl_32400", resourceCulture);
            }
        }
        
        internal static string lbl_32400_infotext {
            get {
                return ResourceManager.GetString("lbl_32400_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32401 {
            get {
                return ResourceManager.GetString("lbl_32401", resourceCulture);
            }
        }
        
        internal static string lbl_32401_infotext {
            get {
                return ResourceManager.GetString("lbl_32401_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32405 {
            get {
                return ResourceManager.GetString("lbl_32405", resourceCulture);
            }
        }
        
        internal static string lbl_32405_infotext {
            get {
                return ResourceManager.GetString("lbl_32405_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32407 {
            get {
                return ResourceManager.GetString("lbl_32407", resourceCulture);
            }
        }
        
        internal static string lbl_32407_infotext {
            get {
                return ResourceManager.GetString("lbl_32407_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32410 {
            get {
                return ResourceManager.GetString("lbl_32410", resourceCulture);
            }
        }
        
        internal static string lbl_32410_infotext {
            get {
                return ResourceManager.GetString("lbl_32410_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32411 {
            get {
                return ResourceManager.GetString("lbl_32411", resourceCulture);
            }
        }
        
        internal static string lbl_32411_infotext {
            get {
                return ResourceManager.GetString("lbl_32411_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32412 {
            get {
                return ResourceManager.GetString("lbl_32412", resourceCulture);
            }
        }
        
        internal static string lbl_32412_infotext {
            get {
                return ResourceManager.GetString("lbl_32412_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32414 {
            get {
                return ResourceManager.GetString("lbl_32414", resourceCulture);
            }
        }
        
        internal static string lbl_32414_infotext {
            get {
                return ResourceManager.GetString("lbl_32414_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32415 {
            get {
                return ResourceManager.GetString("lbl_32415", resourceCulture);
            }
        }
        
        internal static string lbl_32415_infotext {
            get {
                return ResourceManager.GetString("lbl_32415_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32418 {
            get {
                return ResourceManager.GetString("lbl_32418", resourceCulture);
            }
        }
        
        internal static string lbl_32418_infotext {
            get {
                return ResourceManager.GetString("lbl_32418_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32419 {
            get {
                return ResourceManager.GetString("lbl_32419", resourceCulture);
            }
        }
        
        internal static string lbl_32419_infotext {
            get {
                return ResourceManager.GetString("lbl_32419_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32421 {
            get {
                return ResourceManager.GetString("lbl_32421", resourceCulture);
            }
        }
        
        internal static string lbl_32421_infotext {
            get {
                return ResourceManager.GetString("lbl_32421_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32422_infotext {
            get {
                return ResourceManager.GetString("lbl_32422_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32422 {
            get {
                return ResourceManager.GetString("lbl_32422", resourceCulture);
            }
        }
        
        internal static string lbl_32429 {
            get {
                return ResourceManager.GetString("lbl_32429", resourceCulture);
            }
        }
        
        internal static string lbl_32429_infotext {
            get {
                return ResourceManager.GetString("lbl_32429_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32431 {
            get {
                return ResourceManager.GetString("lbl_32431", resourceCulture);
            }
        }
        
        internal static string lbl_32431_infotext {
            get {
                return ResourceManager.GetString("lbl_32431_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32432 {
            get {
                return ResourceManager.GetString("lbl_32432", resourceCulture);
            }
        }
        
        internal static string lbl_32432_infotext {
            get {
                return ResourceManager.GetString("lbl_32432_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_32442 {
            get {
                return ResourceManager.GetString("lbl_32442", resourceCulture);
            }
        }
    }
}
