namespace Siemens.Welrator.Evvaza.EVTALIO.AlarmsAndFaults.Resources {
    internal partial class AlarmsAndFaults {
        
        internal static string lbl_30034_infotext {
            get {
                return ResourceManager.GetString("lbl_30034_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30035 {
            get {
                return ResourceManager.GetString("lbl_30035", resourceCulture);
            }
        }
        
        internal static string lbl_30035_infotext {
            get {
                return ResourceManager.GetString("lbl_30035_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30036 {
            get {
                return ResourceManager.GetString("lbl_30036", resourceCulture);
            }
        }
        
        internal static string lbl_30036_infotext {
            get {
                return ResourceManager.GetString("lbl_30036_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30037 {
            get {
                return ResourceManager.GetString("lbl_30037", resourceCulture);
            }
        }
        
        internal static string lbl_30037_infotext {
            get {
                return ResourceManager.GetString("lbl_30037_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30040 {
            get {
                return ResourceManager.GetString("lbl_30040", resourceCulture);
            }
        }
        
        internal static string lbl_30040_infotext {
            get {
                return ResourceManager.GetString("lbl_30040_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30041 {
            get {
                return ResourceManager.GetString("lbl_30041", resourceCulture);
            }
        }
        
        internal static string lbl_30041_infotext {
            get {
                return ResourceManager.GetString("lbl_30041_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30042 {
            get {
                return ResourceManager.GetString("lbl_30042", resourceCulture);
            }
        }
        
        internal static string lbl_30042_infotext {
            get {
                return ResourceManager.GetString("lbl_30042_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30043 {
            get {
                return ResourceManager.GetString("lbl_30043", resourceCulture);
            }
        }
        
        internal static string lbl_30043_infotext {
            get {
                return ResourceManager.GetString("lbl_30043_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30044 {
            get {
                return ResourceManager.GetString("lbl_30044", resourceCulture);
            }
        }
        
        internal static string lbl_30044_infotext {
            get {
                return ResourceManager.GetString("lbl_30044_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30045 {
            get {
                return ResourceManager.GetString("lbl_30045", resourceCulture);
            }
        }
        
        internal static string lbl_30045_infotext {
            get {
                return ResourceManager.GetString("lbl_30045_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30046 {
            get {
                return ResourceManager.GetString("lbl_30046", resourceCulture);
            }
        }
        
        internal static string lbl_30046_infotext {
            get {
                return ResourceManager.GetString("lbl_30046_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30048 {
            get {
                return ResourceManager.GetString("lbl_30048", resourceCulture);
            }
        }
        
        internal static string lbl_30049 {
            get {
                return ResourceManager.GetString("lbl_30049", resourceCulture);
            }
        }
        
        internal static string lbl_30050 {
            get {
                return ResourceManager.GetString("lbl_30050", resourceCulture);
            }
        }
        
        internal static string lbl_30051 {
            get {
                return ResourceManager.GetString("lbl_30051", resourceCulture);
            }
        }
        
        internal static string lbl_30051_infotext {
            get {
                return ResourceManager.GetString("lbl_30051_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30052 {
            get {
                return ResourceManager.GetString("lbl_30052", resourceCulture);
            }
        }
        
        internal static string lbl_30052_infotext {
            get {
                return ResourceManager.GetString("lbl_30052_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30053 {
            get {
                return ResourceManager.GetString("lbl_30053", resourceCulture);
            }
        }
        
        internal static string lbl_30053_infotext {
            get {
                return ResourceManager.GetString("lbl_30053_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30054 {
            get {
                return ResourceManager.GetString("lbl_30054", resourceCulture);
            }
        }
        
        internal static string lbl_30054_infotext {
            get {
                return ResourceManager.GetString("lbl_30054_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30055 {
            get {
                return ResourceManager.GetString("lbl_30055", resourceCulture);
            }
        }
        
        internal static string lbl_30057 {
            get {
                return ResourceManager.GetString("lbl_30057", resourceCulture);
            }
        }
        
        internal static string lbl_30057_infotext {
            get {
                return ResourceManager.GetString("lbl_30057_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30059 {
            get {
                return ResourceManager.GetString("lbl_30059", resourceCulture);
            }
        }
        
        internal static string lbl_30060 {
            get {
                return ResourceManager.GetString("lbl_30060", resourceCulture);
            }
        }
        
        internal static string lbl_30060_infotext {
            get {
                return ResourceManager.GetString("lbl_30060_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30061 {
            get {
                return ResourceManager.GetString("lbl_30061", resourceCulture);
            }
        }
        
        internal static string lbl_30061_infotext {
            get {
                return ResourceManager.GetString("lbl_30061_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30065 {
            get {
                return ResourceManager.GetString("lbl_30065", resourceCulture);
            }
        }
        
        internal static string lbl_30065_infotext {
            get {
                return ResourceManager.GetString("lbl_30065_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30068 {
            get {
                return ResourceManager.GetString("lbl_30068", resourceCulture);
            }
        }
        
        internal static string lbl_30068_infotext {
            get {
                return ResourceManager.GetString("lbl_30068_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30070 {
            get {
                return ResourceManager.GetString("lbl_30070", resourceCulture);
            }
        }
        
        internal static string lbl_30070_infotext {
            get {
                return ResourceManager.GetString("lbl_30070_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30071 {
            get {
                return ResourceManager.GetString("lbl_30071", resourceCulture);
            }
        }
        
        internal static string lbl_30072 {
            get {
                return ResourceManager.GetString("lbl_30072", resourceCulture);
            }
        }
        
        internal static string lbl_30073 {
            get {
                return ResourceManager.GetString("lbl_30073", resourceCulture);
            }
        }
        
        internal static string lbl_30074 {
            get {
                return ResourceManager.GetString("lbl_30074", resourceCulture);
            }
        }
        
        internal static string lbl_30074_infotext {
            get {
                return ResourceManager.GetString("lbl_30074_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30075 {
            get {
                return ResourceManager.GetString("lbl_30075", resourceCulture);
            }
        }
        
        internal static string lbl_30075_infotext {
            get {
                return ResourceManager.GetString("lbl_30075_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30080 {
            get {
                return ResourceManager.GetString("lbl_30080", resourceCulture);
            }
        }
        
        internal static string lbl_30080_infotext {
            get {
                return ResourceManager.GetString("lbl_30080_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30081 {
            get {
                return ResourceManager.GetString("lbl_30081", resourceCulture);
            }
        }
        
        internal static string lbl_30081_infotext {
            get {
                return ResourceManager.GetString("lbl_30081_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30105 {
            get {
                return ResourceManager.GetString("lbl_30105", resourceCulture);
            }
        }
        
        internal static string lbl_30314 {
            get {
                return ResourceManager.GetString("lbl_30314", resourceCulture);
            }
        }
        
        internal static string lbl_30315 {
            get {
                return ResourceManager.GetString("lbl_30315", resourceCulture);
            }
        }
        
        internal static string lbl_30502 {
            get {
                return ResourceManager.GetString("lbl_30502", resourceCulture);
            }
        }
        
        internal static string lbl_30502_infotext {
            get {
                return ResourceManager.GetString("lbl_30502_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30600 {
            get {
                return ResourceManager.GetString("lbl_30600", resourceCulture);
            }
        }
        
        internal static string lbl_30600_infotext {
            get {
                return ResourceManager.GetString("lbl_30600_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30611 {
            get {
                return ResourceManager.GetString("lbl_30611", resourceCulture);
            }
        }
        
        internal static string lbl_30611_infotext {
            get {
                return ResourceManager.GetString("lbl_30611_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30620 {
            get {
                return ResourceManager.GetString("lbl_30620", resourceCulture);
            }
        }
        
        internal static string lbl_30621 {
            get {
                return ResourceManager.GetString("lbl_30621", resourceCulture);
            }
        }
        
        internal static string lbl_30625 {
            get {
                return ResourceManager.GetString("lbl_30625", resourceCulture);
            }
        }
        
        internal static string lbl_30625_infotext {
            get {
                return ResourceManager.GetString("lbl_30625_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30630 {
            get {
                return ResourceManager.GetString("lbl_30630", resourceCulture);
            }
        }
        
        internal static string lbl_30630_infotext {
            get {
                return ResourceManager.GetString("lbl_30630_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30631 {
            get {
                return ResourceManager.GetString("lbl_30631", resourceCulture);
            }
        }
        
        internal static string lbl_30632 {
            get {
                return ResourceManager.GetString("lbl_30632", resourceCulture);
            }
        }
        
        internal static string lbl_30632_infotext {
            get {
                return ResourceManager.GetString("lbl_30632_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30640 {
            get {
                return ResourceManager.GetString("lbl_30640", resourceCulture);
            }
        }
        
        internal static string lbl_30640_infotext {
            get {
                return ResourceManager.GetString("lbl_30640_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30649 {
            get {
                return ResourceManager.GetString("lbl_30649", resourceCulture);
            }
        }
        
        internal static string lbl_30649_infotext {
            get {
                return ResourceManager.GetString("lbl_30649_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30650 {
            get {
                return ResourceManager.GetString("lbl_30650", resourceCulture);
            }
        }
        
        internal static string lbl_30650_infotext {
            get {
                return ResourceManager.GetString("lbl_30650_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30651 {
            get {
                return ResourceManager.GetString("lbl_30651", resourceCulture);
            }
        }
        
        internal static string lbl_30651_infotext {
            get {
                return ResourceManager.GetString("lbl_30651_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30652 {
            get {
                return ResourceManager.GetString("lbl_30652", resourceCulture);
            }
        }
        
        internal static string lbl_30652_infotext {
            get {
                return ResourceManager.GetString("lbl_30652_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30655 {
            get {
                return ResourceManager.GetString("lbl_30655", resourceCulture);
            }
        }
        
        internal static string lbl_30655_infotext {
            get {
                return ResourceManager.GetString("lbl_30655_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30656 {
            get {
                return ResourceManager.GetString("lbl_30656", resourceCulture);
            }
        }
        
        internal static string lbl_30656_infotext {
            get {
                return ResourceManager.GetString("lbl_30656_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30657 {
            get {
                return ResourceManager.GetString("lbl_30657", resourceCulture);
            }
        }
        
        internal static string lbl_30659 {
            get {
                return ResourceManager.GetString("lbl_30659", resourceCulture);
            }
        }
        
        internal static string lbl_30659_infotext {
            get {
                return ResourceManager.GetString("lbl_30659_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30662 {
            get {
                return ResourceManager.GetString("lbl_30662", resourceCulture);
            }
        }
        
        internal static string lbl_30662_infotext {
            get {
                return ResourceManager.GetString("lbl_30662_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30664 {
            get {
                return ResourceManager.GetString("lbl_30664", resourceCulture);
            }
        }
        
        internal static string lbl_30664_infotext {
            get {
                return ResourceManager.GetString("lbl_30664_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30665 {
            get {
                return ResourceManager.GetString("lbl_30665", resourceCulture);
            }
        }
        
        internal static string lbl_30665_infotext {
            get {
                return ResourceManager.GetString("lbl_30665_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30666 {
            get {
                return ResourceManager.GetString("lbl_30666", resourceCulture);
            }
        }
        
        internal static string lbl_30672 {
            get {
                return ResourceManager.GetString("lbl_30672", resourceCulture);
            }
        }
        
        internal static string lbl_30672_infotext {
            get {
                return ResourceManager.GetString("lbl_30672_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30674 {
            get {
                return ResourceManager.GetString("lbl_30674", resourceCulture);
            }
        }
        
        internal static string lbl_30674_infotext {
            get {
                return ResourceManager.GetString("lbl_30674_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30680 {
            get {
                return ResourceManager.GetString("lbl_30680", resourceCulture);
            }
        }
        
        internal static string lbl_30680_infotext {
            get {
                return ResourceManager.GetString("lbl_30680_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30681 {
            get {
                return ResourceManager.GetString("lbl_30681", resourceCulture);
            }
        }
        
        internal static string lbl_30681_infotext {
            get {
                return ResourceManager.GetString("lbl_30681_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30682 {
            get {
                return ResourceManager.GetString("lbl_30682", resourceCulture);
            }
        }
        
        internal static string lbl_30682_infotext {
            get {
                return ResourceManager.GetString("lbl_30682_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30683 {
            get {
                return ResourceManager.GetString("lbl_30683", resourceCulture);
            }
        }
        
        internal static string lbl_30684 {
            get {
                return ResourceManager.GetString("lbl_30684", resourceCulture);
            }
        }
        
        internal static string lbl_30684_infotext {
            get {
                return ResourceManager.GetString("lbl_30684_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30685 {
            get {
                return ResourceManager.GetString("lbl_30685", resourceCulture);
            }
        }
        
        internal static string lbl_30685_infotext {
            get {
                return ResourceManager.GetString("lbl_30685_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30688 {
            get {
                return ResourceManager.GetString("lbl_30688", resourceCulture);
            }
        }
        
        internal static string lbl_30692 {
            get {
                return ResourceManager.GetString("lbl_30692", resourceCulture);
            }
        }
        
        internal static string lbl_30692_infotext {
            get {
                return ResourceManager.GetString("lbl_30692_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30693 {
            get {
                return ResourceManager.GetString("lbl_30693", resourceCulture);
            }
        }
        
        internal static string lbl_30693_infotext {
            get {
                return ResourceManager.GetString("lbl_30693_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30700 {
            get {
                return ResourceManager.GetString("lbl_30700", resourceCulture);
            }
        }
        
        internal static string lbl_30701 {
            get {
                return ResourceManager.GetString("lbl_30701", resourceCulture);
            }
        }
        
        internal static string lbl_30706 {
            get {
                return ResourceManager.GetString("lbl_30706", resourceCulture);
            }
        }
        
        internal static string lbl_30707 {
            get {
                return ResourceManager.GetString("lbl_30707", resourceCulture);
            }
        }
        
        internal static string lbl_30708 {
            get {
                return ResourceManager.GetString("lbl_30708", resourceCulture);
            }
        }
        
        internal static string lbl_30709 {
            get {
                return ResourceManager.GetString("lbl_30709", resourceCulture);
            }
        }
        
        internal static string lbl_30710 {
            get {
                return ResourceManager.GetString("lbl_30710", resourceCulture);
            }
        }
        
        internal static string lbl_30711 {
            get {
                return ResourceManager.GetString("lbl_30711", resourceCulture);
            }
        }
        
        internal static string lbl_30711_infotext {
            get {
                return ResourceManager.GetString("lbl_30711_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30712 {
            get {
                return ResourceManager.GetString("lbl_30712", resourceCulture);
            }
        }
        
        internal static string lbl_30712_infotext {
            get {
                return ResourceManager.GetString("lbl_30712_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30714 {
            get {
                return ResourceManager.GetString("lbl_30714", resourceCulture);
            }
        }
        
        internal static string lbl_30714_infotext {
            get {
                return ResourceManager.GetString("lbl_30714_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30715 {
            get {
                return ResourceManager.GetString("lbl_30715", resourceCulture);
            }
        }
        
        internal static string lbl_30715_infotext {
            get {
                return ResourceManager.GetString("lbl_30715_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30716 {
            get {
                return ResourceManager.GetString("lbl_30716", resourceCulture);
            }
        }
        
        internal static string lbl_30716_infotext {
            get {
                return ResourceManager.GetString("lbl_30716_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30730 {
            get {
                return ResourceManager.GetString("lbl_30730", resourceCulture);
            }
        }
        
        internal static string lbl_30730_infotext {
            get {
                return ResourceManager.GetString("lbl_30730_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30770 {
            get {
                return ResourceManager.GetString("lbl_30770", resourceCulture);
            }
        }
        
        internal static string lbl_30770_infotext {
            get {
                return ResourceManager.GetString("lbl_30770_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30772 {
            get {
                return ResourceManager.GetString("lbl_30772", resourceCulture);
            }
        }
        
        internal static string lbl_30773 {
            get {
                return ResourceManager.GetString("lbl_30773", resourceCulture);
            }
        }
        
        internal static string lbl_30773_infotext {
            get {
                return ResourceManager.GetString("lbl_30773_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30788 {
            get {
                return ResourceManager.GetString("lbl_30788", resourceCulture);
            }
        }
        
        internal static string lbl_30797 {
            get {
                return ResourceManager.GetString("lbl_30797", resourceCulture);
            }
        }
        
        internal static string lbl_30797_infotext {
            get {
                return ResourceManager.GetString("lbl_30797_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30798 {
            get {
                return ResourceManager.GetString("lbl_30798", resourceCulture);
            }
        }
        
        internal static string lbl_30799 {
            get {
                return ResourceManager.GetString("lbl_30799", resourceCulture);
            }
        }
        
        internal static string lbl_30800 {
            get {
                return ResourceManager.GetString("lbl_30800", resourceCulture);
            }
        }
        
        internal static string lbl_30801 {
            get {
                return ResourceManager.GetString("lbl_30801", resourceCulture);
            }
        }
        
        internal static string lbl_30801_infotext {
            get {
                return ResourceManager.GetString("lbl_30801_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30802 {
            get {
                return ResourceManager.GetString("lbl_30802", resourceCulture);
            }
        }
        
        internal static string lbl_30802_infotext {
            get {
                return ResourceManager.GetString("lbl_30802_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30804 {
            get {
                return ResourceManager.GetString("lbl_30804", resourceCulture);
            }
        }
        
        internal static string lbl_30804_infotext {
            get {
                return ResourceManager.GetString("lbl_30804_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30805 {
            get {
                return ResourceManager.GetString("lbl_30805", resourceCulture);
            }
        }
        
        internal static string lbl_30805_infotext {
            get {
                return ResourceManager.GetString("lbl_30805_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30809 {
            get {
                return ResourceManager.GetString("lbl_30809", resourceCulture);
            }
        }
        
        internal static string lbl_30810 {
            get {
                return ResourceManager.GetString("lbl_30810", resourceCulture);
            }
        }
        
        internal static string lbl_30820 {
            get {
                return ResourceManager.GetString("lbl_30820", resourceCulture);
            }
        }
        
        internal static string lbl_30820_infotext {
            get {
                return ResourceManager.GetString("lbl_30820_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30835 {
            get {
                return ResourceManager.GetString("lbl_30835", resourceCulture);
            }
        }
        
        internal static string lbl_30835_infotext {
            get {
                return ResourceManager.GetString("lbl_30835_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30836 {
            get {
                return ResourceManager.GetString("lbl_30836", resourceCulture);
            }
        }
        
        internal static string lbl_30836_infotext {
            get {
                return ResourceManager.GetString("lbl_30836_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30837 {
            get {
                return ResourceManager.GetString("lbl_30837", resourceCulture);
            }
        }
        
        internal static string lbl_30837_infotext {
            get {
                return ResourceManager.GetString("lbl_30837_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30840 {
            get {
                return ResourceManager.GetString("lbl_30840", resourceCulture);
            }
        }
        
        internal static string lbl_30840_infotext {
            get {
                return ResourceManager.GetString("lbl_30840_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30845 {
            get {
                return ResourceManager.GetString("lbl_30845", resourceCulture);
            }
        }
        
        internal static string lbl_30845_infotext {
            get {
                return ResourceManager.GetString("lbl_30845_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30850 {
            get {
                return ResourceManager.GetString("lbl_30850", resourceCulture);
            }
        }
        
        internal static string lbl_30850_infotext {
            get {
                return ResourceManager.GetString("lbl_30850_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30851 {
            get {
                return ResourceManager.GetString("lbl_30851", resourceCulture);
            }
        }
        
        internal static string lbl_30851_infotext {
            get {
                return ResourceManager.GetString("lbl_30851_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30853 {
            get {
                return ResourceManager.GetString("lbl_30853", resourceCulture);
            }
        }
        
        internal static string lbl_30860 {
            get {
                return ResourceManager.GetString("lbl_30860", resourceCulture);
            }
        }
        
        internal static string lbl_30860_infotext {
            get {
                return ResourceManager.GetString("lbl_30860_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30875 {
            get {
                return ResourceManager.GetString("lbl_30875", resourceCulture);
            }
        }
        
        internal static string lbl_30875_infotext {
            get {
                return ResourceManager.GetString("lbl_30875_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30885 {
            get {
                return ResourceManager.GetString("lbl_30885", resourceCulture);
            }
        }
        
        internal static string lbl_30885_infotext {
            get {
                return ResourceManager.GetString("lbl_30885_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30886 {
            get {
                return ResourceManager.GetString("lbl_30886", resourceCulture);
            }
        }
        
        internal static string lbl_30886_infotext {
            get {
                return ResourceManager.GetString("lbl_30886_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30887 {
            get {
                return ResourceManager.GetString("lbl_30887", resourceCulture);
            }
        }
        
        internal static string lbl_30887_infotext {
            get {
                return ResourceManager.GetString("lbl_30887_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30896 {
            get {
                return ResourceManager.GetString("lbl_30896", resourceCulture);
            }
        }
        
        internal static string lbl_30896_infotext {
            get {
                return ResourceManager.GetString("lbl_30896_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30898 {
            get {
                return ResourceManager.GetString("lbl_30898", resourceCulture);
            }
        }
        
        internal static string lbl_30899 {
            get {
                return ResourceManager.GetString("lbl_30899", resourceCulture);
            }
        }
        
        internal static string lbl_30899_infotext {
            get {
                return ResourceManager.GetString("lbl_30899_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30903 {
            get {
                return ResourceManager.GetString("lbl_30903", resourceCulture);
            }
        }
        
        internal static string lbl_30903_infotext {
            get {
                return ResourceManager.GetString("lbl_30903_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30907 {
            get {
                return ResourceManager.GetString("lbl_30907", resourceCulture);
            }
        }
        
        internal static string lbl_30920 {
            get {
                return ResourceManager.GetString("lbl_30920", resourceCulture);
            }
        }
        
        internal static string lbl_30920_infotext {
            get {
                return ResourceManager.GetString("lbl_30920_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30930 {
            get {
                return ResourceManager.GetString("lbl_30930", resourceCulture);
            }
        }
        
        internal static string lbl_30950 {
            get {
                return ResourceManager.GetString("lbl_30950", resourceCulture);
            }
        }
        
        internal static string lbl_30950_infotext {
            get {
                return ResourceManager.GetString("lbl_30950_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_30999 {
            get {
                return ResourceManager.GetString("lbl_30999", resourceCulture);
            }
        }
        
        internal static string lbl_30999_infotext {
            get {
                return ResourceManager.GetString("lbl_30999_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31100 {
            get {
                return ResourceManager.GetString("lbl_31100", resourceCulture);
            }
        }
        
        internal static string lbl_31100_infotext {
            get {
                return ResourceManager.GetString("lbl_31100_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31101 {
            get {
                return ResourceManager.GetString("lbl_31101", resourceCulture);
            }
        }
        
        internal static string lbl_31101_infotext {
            get {
                return ResourceManager.GetString("lbl_31101_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31103 {
            get {
                return ResourceManager.GetString("lbl_31103", resourceCulture);
            }
        }
        
        internal static string lbl_31103_infotext {
            get {
                return ResourceManager.GetString("lbl_31103_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31110 {
            get {
                return ResourceManager.GetString("lbl_31110", resourceCulture);
            }
        }
        
        internal static string lbl_31110_infotext {
            get {
                return ResourceManager.GetString("lbl_31110_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31111 {
            get {
                return ResourceManager.GetString("lbl_31111", resourceCulture);
            }
        }
        
        internal static string lbl_31111_infotext {
            get {
                return ResourceManager.GetString("lbl_31111_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31112 {
            get {
                return ResourceManager.GetString("lbl_31112", resourceCulture);
            }
        }
        
        internal static string lbl_31112_infotext {
            get {
                return ResourceManager.GetString("lbl_31112_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31115 {
            get {
                return ResourceManager.GetString("lbl_31115", resourceCulture);
            }
        }
        
        internal static string lbl_31115_infotext {
            get {
                return ResourceManager.GetString("lbl_31115_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31116 {
            get {
                return ResourceManager.GetString("lbl_31116", resourceCulture);
            }
        }
        
        internal static string lbl_31116_infotext {
            get {
                return ResourceManager.GetString("lbl_31116_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31117 {
            get {
                return ResourceManager.GetString("lbl_31117", resourceCulture);
            }
        }
        
        internal static string lbl_31117_infotext {
            get {
                return ResourceManager.GetString("lbl_31117_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31118 {
            get {
                return ResourceManager.GetString("lbl_31118", resourceCulture);
            }
        }
        
        internal static string lbl_31118_infotext {
            get {
                return ResourceManager.GetString("lbl_31118_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31120 {
            get {
                return ResourceManager.GetString("lbl_31120", resourceCulture);
            }
        }
        
        internal static string lbl_31120_infotext {
            get {
                return ResourceManager.GetString("lbl_31120_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31121 {
            get {
                return ResourceManager.GetString("lbl_31121", resourceCulture);
            }
        }
        
        internal static string lbl_31122 {
            get {
                return ResourceManager.GetString("lbl_31122", resourceCulture);
            }
        }
        
        internal static string lbl_31122_infotext {
            get {
                return ResourceManager.GetString("lbl_31122_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31123 {
            get {
                return ResourceManager.GetString("lbl_31123", resourceCulture);
            }
        }
        
        internal static string lbl_31123_infotext {
            get {
                return ResourceManager.GetString("lbl_31123_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31125 {
            get {
                return ResourceManager.GetString("lbl_31125", resourceCulture);
            }
        }
        
        internal static string lbl_31125_infotext {
            get {
                return ResourceManager.GetString("lbl_31125_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31126 {
            get {
                return ResourceManager.GetString("lbl_31126", resourceCulture);
            }
        }
        
        internal static string lbl_31126_infotext {
            get {
                return ResourceManager.GetString("lbl_31126_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31129 {
            get {
                return ResourceManager.GetString("lbl_31129", resourceCulture);
            }
        }
        
        internal static string lbl_31129_infotext {
            get {
                return ResourceManager.GetString("lbl_31129_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31130 {
            get {
                return ResourceManager.GetString("lbl_31130", resourceCulture);
            }
        }
        
        internal static string lbl_31130_infotext {
            get {
                return ResourceManager.GetString("lbl_31130_infotext", resourceCulture);
            }
        }
        
        internal static string lbl_31131 {
            get {
                return ResourceManager.GetString("lbl_31131", resourceCulture);
            }
        }
        
        internal static string lbl_31131_infotext {
            get {
                return ResourceManager.GetString("lbl_31131_infotext", resourceCulture);
            }
        }
    }
}
