/*
 * Holds a tree list's drag-and-drop settings and reports each change through the base option
 * notifications. Enum and integer setters build a BaseOptionChangedEventArgs with the old and new
 * value, while boolean setters call BooleanChanged with the new value, each tagged by one of the
 * name constants. Every setter except DragNodesExpandDelay skips writes of the current value, so
 * no event fires for them. Assign copies a whole set from another instance by writing the fields
 * directly, which bypasses both the notifications and the delay clamp.
 */
namespace DevExpress.XtraTreeList {
    using System.Windows.Forms;
    using System.ComponentModel;
    using DevExpress.Utils.Controls;
    using DevExpress.Utils;
    using DevExpress.Utils.Serializing;
    using DevExpress.XtraTreeList.ViewInfo;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraPrinting;

    public class TreeListOptionsDragAndDrop : BaseTreeListOptions {
        /// <summary>
        /// These strings identify which option changed and are passed as the first argument to
        /// BaseOptionChangedEventArgs or BooleanChanged.
        /// </summary>
        protected internal const string ExpandNodeOnDragName = "ExpandNodeOnDrag";
        protected internal const string DropNodesModeName = "DropNodesMode";
        protected internal const string DragNodesModeName = "DragNodesMode";
        protected internal const string DragNodesExpandDelayName = "DragExpandDelay";
        protected internal const string AcceptOuterNodesName = "AcceptOuterNodes";
        protected internal const string CanCloneNodesOnDropName = "CanCloneNodesOnDrop";

        bool expandNodeOnDragCore;
        bool canCloneNodesOnDrop;
        bool acceptOuterNodesCore;
        int dragNodesExpandDelayCore;
        DropNodesMode dropNodesModeCore;
        DragNodesMode dragNodesModeCore;
        /// <summary>
        /// Only three fields get explicit starting values: expanding on drag is on, dragging is off
        /// and the expand delay is 1000; the rest keep their type defaults.
        /// </summary>
        public TreeListOptionsDragAndDrop() {
            this.expandNodeOnDragCore = true;
            this.dragNodesModeCore = DragNodesMode.None;
            this.dragNodesExpandDelayCore = 1000;
        }
        [DefaultValue(DropNodesMode.Default), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsDragAndDropDropNodesMode")]
        public virtual DropNodesMode DropNodesMode {
            get { return dropNodesModeCore;  }
            set {
                if(DropNodesMode == value) return;
                // The previous mode is read before the field is overwritten so the event can
                // report both the old and the new value.
                DropNodesMode prev = DropNodesMode;
                dropNodesModeCore = value;
                OnChanged(new BaseOptionChangedEventArgs(DropNodesModeName, prev, value));
            }
        }
        [DefaultValue(DragNodesMode.None), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsDragAndDropDragNodesMode")]
        public virtual DragNodesMode DragNodesMode {
            get { return dragNodesModeCore; }
            set {
                if(DragNodesMode == value) return;
                DragNodesMode prev = DragNodesMode;
                dragNodesModeCore = value;
                OnChanged(new BaseOptionChangedEventArgs(DragNodesModeName, prev, value));
            }
        }
        [DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsDragAndDropCanCloneNodesOnDrop")]
        public virtual bool CanCloneNodesOnDrop {
            get { return canCloneNodesOnDrop; }
            set {
                if(CanCloneNodesOnDrop == value) return;
                canCloneNodesOnDrop = value;
                // The getter is read after the write, so the notification carries the new value.
                BooleanChanged(CanCloneNodesOnDropName, CanCloneNodesOnDrop);
            }
        }
        [Localizable(true)]
        [DefaultValue(1000), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsDragAndDropDragNodesExpandDelay")]
        public int DragNodesExpandDelay {
            get { return dragNodesExpandDelayCore; }
            set {
                // The delay is clamped into 5..4000 before it is stored: assigning 0 stores 5,
                // assigning 10000 stores 4000, and 1000 is kept.
                if(value < 5) value = 5;
                if(value > 4000) value = 4000;
                // The old delay is kept before the field is written and is passed as the previous
                // value. Unlike the other setters, there is
                // no equality check, so every assignment notifies.
                int prev = DragNodesExpandDelay;
                dragNodesExpandDelayCore = value;
                OnChanged(new BaseOptionChangedEventArgs(DragNodesExpandDelayName, prev, value));
            }
        }
        [DefaultValue(true), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsDragAndDropExpandNodeOnDrag")]
        public virtual bool ExpandNodeOnDrag {
            get { return expandNodeOnDragCore; }
            set {
                if (ExpandNodeOnDrag == value) return;
                expandNodeOnDragCore = value;
                BooleanChanged(ExpandNodeOnDragName, ExpandNodeOnDrag);
            }
        }
        [DefaultValue(false), XtraSerializableProperty, DevExpressXtraTreeListLocalizedDescription("TreeListOptionsDragAndDropAcceptOuterNodes")]
        public virtual bool AcceptOuterNodes {
            get { return acceptOuterNodesCore; }
            set {
                if(AcceptOuterNodes == value) return;
                acceptOuterNodesCore = value;
                BooleanChanged(AcceptOuterNodesName, AcceptOuterNodes);
            }
        }
       
        /// <summary>
        /// Base options are copied first; if the source is another kind of options object, nothing
        /// else is taken. Fields are then set directly, so no per-property events fire and the
        /// delay is not clamped again, although a source instance holds only delays its own setter
        /// or constructor already put in range.
        /// </summary>
        public override void Assign(BaseOptions options) {
            base.Assign(options);
            TreeListOptionsDragAndDrop opt = options as TreeListOptionsDragAndDrop;
            if(opt == null) return;
            this.expandNodeOnDragCore = opt.ExpandNodeOnDrag;
            this.dropNodesModeCore = opt.DropNodesMode;
            this.dragNodesExpandDelayCore = opt.DragNodesExpandDelay;
            this.dragNodesModeCore = opt.DragNodesMode;
            this.acceptOuterNodesCore = opt.AcceptOuterNodes;
            this.canCloneNodesOnDrop = opt.CanCloneNodesOnDrop;
        }
    }
}
