/*
 * String keys and literals shared by the DI limitation logic and navigation links. Keys starting
 * with Text_ are looked up as localized resources through MultiLanguageString. CWL and CCWL are
 * compared with a combo box's Name to decide which limit a control edits. The DI labels are shown
 * as they stand and also serve as reverse-lookup values for the DI parameter numbers. The
 * Navigate_ strings identify command, section-menu and detail-info targets, and each has a
 * matching tooltip resource key.
 */
namespace Siemens.Welrator.Evvaza.BusinessLogic.GALDAVIA.UI.Common
{
    internal class Constants
    {
        #region Resource Keys Used in the Code
        public class DiResourceKeys
        {
            /// <summary>
            /// Resolved text for the empty choice; it is a dictionary entry with key 0 and is also
            /// compared against remembered previous selections.
            /// </summary>
            public const string Text_NoSelection = "Text_NoSelection";
            public const string Text_REST = "Text_DI_REST";
            public const string Text_CWL = "Text_DI_CWL";
            public const string Text_CCWL = "Text_DI_CCWL";
            public const string Text_TLIM = "Text_DI_TLIM";
            public const string Text_SLIM = "Text_DI_SLIM";
            public const string Text_REF = "Text_DI_REF";
            public const string Text_EMGS = "Text_DI_EMGS";
            public const string Text_ExistingConnectionCaptionID = "Text_ExistingConnectionCaptionID";
            public const string Text_InterConnectionMessageID = "Text_InterConnectionMessageID";
            public const string Text_InterConnectionMessageInfo = "Text_InterConnectionMessageInfo";
            public const string Text_DIInterConnectionMessageInfo = "Text_DIInterConnectionMessageInfo";
            public const string Text_DIExistingConnectionCaptionID = "Text_DIExistingConnectionCaptionID";
            /// <summary>
            /// Must equal the Name of the combo box; names that match neither limit make
            /// GetParamPreviousValue throw.
            /// </summary>
            public const string CWL = "CWL";
            public const string CCWL = "CCWL";
            /// <summary>
            /// Not localized: these exact strings are combo box items and the values searched to
            /// find the DI parameter number, so changing one changes the lookup.
            /// </summary>
            public const string DI1 = "DI 1";
            public const string DI2 = "DI 2";
            public const string DI3 = "DI 3";
            public const string DI4 = "DI 4";

            /// <summary>
            /// Identifiers for the parameterization editor command and the target sections; each
            /// SectionMenu path is paired with a DetailInfo name and a tooltip key.
            /// </summary>
            public const string Navigate_CommandId_ParameterizationEditor = "BasicsBrowsing.PnvStarterObjectParameterizationEditor";

            public const string Navigate_SectionMenu_Jog = "Basic_PositionerSettings.Jog.ConfigureJogSetPointsMenu";

            public const string Navigate_DetailInfo_Jog = "Jog";

            public const string TooltipText_JogLinkButton = "Text_TooltipText_JogLinkButton";

            public const string Navigate_SectionMenu_Reference = "Basic_PositionerSettings.Referencing.ActiveReferencingMenu";

            public const string Navigate_DetailInfo_Reference = "Referencing";

            public const string TooltipText_ReferencingLinkButton = "Text_TooltipText_ReferencingLinkButton";

            public const string Navigate_SectionMenu_SetPoint = "Basic_PositionerSettings.DirectSetPointSpecification";

            public const string Navigate_DetailInfo_SetPoint = "DirectSetPointSpecification";

            public const string TooltipText_SetPointLinkButton = "Text_TooltipText_SetPointLinkButton";


            public const string Navigate_SectionMenu_TraversingBlock =
                "Basic_PositionerSettings.TraversingBlocks.ProgramTraversingBlockMenu.ProgramTraversingBlockMenuControl";
            public const string Navigate_SectionMenu_TraversingBlockMainMenu =
                "Basic_PositionerSettings.TraversingBlocks";

            public const string Navigate_DetailInfo_TraversingBlock = "ProgramTraversingBlockMenu";

            public const string Navigate_DetailInfo_TraversingBlockMainMenu = "TraversingBlocks";

            public const string TooltipText_TraversingBlockLinkButton =
                "Text_TooltipText_TraversingBlockLinkButton";
        }
        #endregion
    }
}
