/*
 * Holds the client-side event handler strings for the report designer and its preview, with each
 * property reading and writing through the base GetEventHandler and SetEventHandler under a fixed
 * key. Designer keys come from the named constants. Preview keys are ViewerPrefix plus a literal,
 * so CustomizeElements and PreviewCustomizeElements use the keys "CustomizeElements" and
 * "PreviewCustomizeElements" and never collide. AddEventNames adds all 23 keys to the names the
 * base class already supplies.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Web;
using System.ComponentModel;

namespace DevExpress.XtraReports.Web {
    using DevExpress.Web;
    using DevExpressXtraReportsWebLocalizedDescriptionAttribute = global::DevExpressXtraReportsWebLocalizedDescriptionAttribute;

    public class ReportDesignerClientSideEvents : CallbackClientSideEventsBase {
        /// <summary>
        /// Assembly-qualified name of the design-time assembly; each Editor attribute below joins
        /// it to a type name as a string, so this class compiles without a reference to that
        /// assembly.
        /// </summary>
        const string WebDesignAssembly = "DevExpress.Web.v17.1.Design, Version=17.1.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a";
        /// <summary>
        /// Each constant is both the key one designer property uses and the entry AddEventNames
        /// appends, so renaming a key in one place changes it everywhere.
        /// </summary>
        const string SaveCommandExecuteName = "SaveCommandExecute";
        const string CustomizeMenuActionsName = "CustomizeMenuActions";
        const string CustomizeParameterEditorsName = "CustomizeParameterEditors";
        const string CustomizeParameterLookUpSourceName = "CustomizeParameterLookUpSource";
        const string ExitDesignerName = "ExitDesigner";
        const string ReportSavingName = "ReportSaving";
        const string ReportSavedName = "ReportSaved";
        const string ReportOpeningName = "ReportOpening";
        const string ReportOpenedName = "ReportOpened";
        const string OnServerErrorName = "OnServerError";
        const string ComponentAddedName = "ComponentAdded";
        const string CustomizeElementsName = "CustomizeElements";
        const string CustomizeSaveDialogName = "CustomizeSaveDialog";
        const string CustomizeSaveAsDialogName = "CustomizeSaveAsDialog";
        const string CustomizeOpenDialogName = "CustomizeOpenDialog";
        const string CustomizeToolboxName = "CustomizeToolbox";
        /// <summary>
        /// The prefix of the viewer events' names.
        /// </summary>
        const string ViewerPrefix = "Preview";

        /// <summary>
        /// Attribute block repeated on every property: NotifyParentProperty(true) reports edits to
        /// the owning property in a visual designer, DefaultValue("") marks an empty handler as the
        /// unset value that designer serialization skips, Localizable(false) keeps handler text out
        /// of resources, and Editor names the shared designer editor by string.
        /// </summary>
        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))
        ]
        public string SaveCommandExecute {
            // The getter and the setter both use the "SaveCommandExecute" key, so a value set here
            // is what the getter asks the base class for.
            get { return GetEventHandler(SaveCommandExecuteName); }
            set { SetEventHandler(SaveCommandExecuteName, value); }
        }

        /// <summary>
        /// From here on, each description key is ReportDesignerClientSideEvents followed by the
        /// property name.
        /// </summary>
        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeMenuActions"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))
        ]
        public string CustomizeMenuActions {
            // Key "CustomizeMenuActions"; PreviewCustomizeMenuActions further down uses
            // "PreviewCustomizeMenuActions", so the two menu handlers are stored apart even though
            // their names end the same way.
            get { return GetEventHandler(CustomizeMenuActionsName); }
            set { SetEventHandler(CustomizeMenuActionsName, value); }
        }

        /// <summary>
        /// Key "CustomizeParameterEditors"; the description key and the editor type name are plain
        /// strings and are not checked at compile time.
        /// </summary>
        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeParameterEditors"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string CustomizeParameterEditors {
            get { return GetEventHandler(CustomizeParameterEditorsName); }
            set { SetEventHandler(CustomizeParameterEditorsName, value); }
        }

        /// <summary>
        /// Key "CustomizeParameterLookUpSource"; each designer constant is named as its key plus
        /// the suffix Name.
        /// </summary>
        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeParameterLookUpSource"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))
        ]
        public string CustomizeParameterLookUpSource {
            get { return GetEventHandler(CustomizeParameterLookUpSourceName); }
            set { SetEventHandler(CustomizeParameterLookUpSourceName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsExitDesigner"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string ExitDesigner {
            get { return GetEventHandler(ExitDesignerName); }
            set { SetEventHandler(ExitDesignerName, value); }
        }

        /// <summary>
        /// Properties declare ReportSaving, ReportSaved, ReportOpening, ReportOpened in that order,
        /// while AddEventNames appends ReportOpened, ReportOpening, ReportSaved, ReportSaving;
        /// nothing in this class depends on the order.
        /// </summary>
        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsReportSaving"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string ReportSaving {
            get { return GetEventHandler(ReportSavingName); }
            set { SetEventHandler(ReportSavingName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsReportSaved"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string ReportSaved {
            // Key "ReportSaved", kept apart from "ReportSaving" by its own constant.
            get { return GetEventHandler(ReportSavedName); }
            set { SetEventHandler(ReportSavedName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsReportOpening"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string ReportOpening {
            get { return GetEventHandler(ReportOpeningName); }
            set { SetEventHandler(ReportOpeningName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsReportOpened"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string ReportOpened {
            get { return GetEventHandler(ReportOpenedName); }
            set { SetEventHandler(ReportOpenedName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsOnServerError"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string OnServerError {
            // Key "OnServerError", the only designer key beginning with On, used exactly as
            // spelled.
            get { return GetEventHandler(OnServerErrorName); }
            set { SetEventHandler(OnServerErrorName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsComponentAdded"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string ComponentAdded {
            get { return GetEventHandler(ComponentAddedName); }
            set { SetEventHandler(ComponentAddedName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeElements"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string CustomizeElements {
            // Key "CustomizeElements"; PreviewCustomizeElements uses "PreviewCustomizeElements",
            // so setting one leaves the other untouched.
            get { return GetEventHandler(CustomizeElementsName); }
            set { SetEventHandler(CustomizeElementsName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeSaveDialog"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string CustomizeSaveDialog {
            // Key "CustomizeSaveDialog", separate from the save-as and open dialog keys that
            // follow.
            get { return GetEventHandler(CustomizeSaveDialogName); }
            set { SetEventHandler(CustomizeSaveDialogName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeSaveAsDialog"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string CustomizeSaveAsDialog {
            get { return GetEventHandler(CustomizeSaveAsDialogName); }
            set { SetEventHandler(CustomizeSaveAsDialogName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeOpenDialog"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string CustomizeOpenDialog {
            get { return GetEventHandler(CustomizeOpenDialogName); }
            set { SetEventHandler(CustomizeOpenDialogName, value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsCustomizeToolbox"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string CustomizeToolbox {
            // Key "CustomizeToolbox", the last of the 16 designer keys.
            get { return GetEventHandler(CustomizeToolboxName); }
            set { SetEventHandler(CustomizeToolboxName, value); }
        }

        /// <summary>
        /// First of 7 preview properties; each builds its key as ViewerPrefix plus a literal, so
        /// "Preview" + "DocumentReady" gives "PreviewDocumentReady" with no named constant.
        /// </summary>
        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsPreviewDocumentReady"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string PreviewDocumentReady {
            // Viewer event names are built here and in AddEventNames; both places must stay in
            // step.
            get { return GetEventHandler(ViewerPrefix + "DocumentReady"); }
            // The setter repeats the getter's literal, so both spellings must match for a stored
            // handler to be read back.
            set { SetEventHandler(ViewerPrefix + "DocumentReady", value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsPreviewEditingFieldChanged"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string PreviewEditingFieldChanged {
            get { return GetEventHandler(ViewerPrefix + "EditingFieldChanged"); }
            set { SetEventHandler(ViewerPrefix + "EditingFieldChanged", value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsPreviewParametersSubmitted"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string PreviewParametersSubmitted {
            // "PreviewParametersSubmitted"; its neighbour below uses "PreviewParametersReset".
            get { return GetEventHandler(ViewerPrefix + "ParametersSubmitted"); }
            set { SetEventHandler(ViewerPrefix + "ParametersSubmitted", value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsPreviewParametersReset"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string PreviewParametersReset {
            get { return GetEventHandler(ViewerPrefix + "ParametersReset"); }
            set { SetEventHandler(ViewerPrefix + "ParametersReset", value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsPreviewClick"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string PreviewClick {
            // "Preview" + "Click" gives "PreviewClick".
            get { return GetEventHandler(ViewerPrefix + "Click"); }
            set { SetEventHandler(ViewerPrefix + "Click", value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsPreviewCustomizeElements"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string PreviewCustomizeElements {
            get { return GetEventHandler(ViewerPrefix + "CustomizeElements"); }
            set { SetEventHandler(ViewerPrefix + "CustomizeElements", value); }
        }

        [
        NotifyParentProperty(true),
        DefaultValue(""),
        Localizable(false),
        DevExpressXtraReportsWebLocalizedDescription("ReportDesignerClientSideEventsPreviewCustomizeMenuActions"),
        Editor("DevExpress.Web.Design.CommonDesignerEditor, " + WebDesignAssembly, typeof(UITypeEditor))        
        ]
        public string PreviewCustomizeMenuActions {
            // "PreviewCustomizeMenuActions", distinct from the designer key
            // "CustomizeMenuActions".
            get { return GetEventHandler(ViewerPrefix + "CustomizeMenuActions"); }
            set { SetEventHandler(ViewerPrefix + "CustomizeMenuActions", value); }
        }

        /// <summary>
        /// Calls the base first, so inherited names come before these, then appends 16 designer
        /// keys and 7 preview keys, one for each property above.
        /// </summary>
        protected override void AddEventNames(List<string> names) {
            base.AddEventNames(names);

            names.Add(SaveCommandExecuteName);
            names.Add(CustomizeMenuActionsName);
            names.Add(CustomizeParameterEditorsName);
            names.Add(CustomizeParameterLookUpSourceName);
            names.Add(ExitDesignerName);
            names.Add(ReportOpenedName);
            names.Add(ReportOpeningName);
            names.Add(ReportSavedName);
            names.Add(ReportSavingName);
            names.Add(OnServerErrorName);
            names.Add(ComponentAddedName);
            names.Add(CustomizeElementsName);
            names.Add(CustomizeSaveDialogName);
            names.Add(CustomizeSaveAsDialogName);
            names.Add(CustomizeOpenDialogName);
            names.Add(CustomizeToolboxName);

            // Preview keys are rebuilt from literals here, Click first, unlike the property order;
            // each result, such as "PreviewClick", must equal the key its property builds.
            names.Add(ViewerPrefix + "Click");
            names.Add(ViewerPrefix + "DocumentReady");
            names.Add(ViewerPrefix + "EditingFieldChanged");
            names.Add(ViewerPrefix + "ParametersReset");
            names.Add(ViewerPrefix + "ParametersSubmitted");
            names.Add(ViewerPrefix + "CustomizeElements");
            names.Add(ViewerPrefix + "CustomizeMenuActions");
        }
    }
}
