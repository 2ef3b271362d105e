// Stand-in for Excel: the toolbars of Microsoft.Office.Core (CommandBars), kept in memory.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1,
        msoControlPopup = 10
    }

    public enum MsoButtonStyle
    {
        msoButtonIconAndCaption = 3
    }

    public enum MsoBarPosition
    {
        msoBarLeft = 0,
        msoBarTop = 1,
        msoBarRight = 2,
        msoBarBottom = 3,
        msoBarFloating = 4
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars : IEnumerable
    {
        internal readonly List<CommandBar> bars = new List<CommandBar>();

        public int Count
        {
            get { return bars.Count; }
        }

        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            CommandBar bar = new CommandBar(this);
            bar.Name = Name as string;
            if (Position is MsoBarPosition)
                bar.Position = (MsoBarPosition)Position;
            bars.Add(bar);
            return bar;
        }

        public IEnumerator GetEnumerator()
        {
            return bars.GetEnumerator();
        }
    }

    public class CommandBar
    {
        readonly CommandBars owner;

        internal CommandBar(CommandBars owner)
        {
            this.owner = owner;
            Controls = new CommandBarControls();
        }

        public string Name { get; set; }
        public CommandBarControls Controls { get; private set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public MsoBarPosition Position { get; set; } = MsoBarPosition.msoBarTop;
        // A new bar is hidden until it is made visible, as in Excel.
        public bool Visible { get; set; }
        public int RowIndex { get; set; }

        public void Delete()
        {
            owner.bars.Remove(this);
        }
    }

    public class CommandBarControls : IEnumerable
    {
        internal readonly List<CommandBarControl> controls = new List<CommandBarControl>();

        public int Count
        {
            get { return controls.Count; }
        }

        // Index counts from 1, as in Excel.
        public CommandBarControl this[object Index]
        {
            // Only a number works here: a caption string fails the cast, while Office also finds a
            // control by its caption.
            get { return controls[(int)Index - 1]; }
        }

        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarControl control;
            if (Type is MsoControlType && (MsoControlType)Type == MsoControlType.msoControlPopup)
                control = new CommandBarPopup();
            else
                control = new CommandBarButton();
            control.parent = this;
            controls.Add(control);
            return control;
        }

        public IEnumerator GetEnumerator()
        {
            return controls.GetEnumerator();
        }
    }

    public class CommandBarControl
    {
        internal CommandBarControls parent;

        public string Caption { get; set; }

        public void Delete(object Temporary)
        {
            parent.controls.Remove(this);
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        public MsoButtonStyle Style { get; set; }
        public stdole.IPictureDisp Picture { get; set; }
        public stdole.IPictureDisp Mask { get; set; }

        public event _CommandBarButtonEvents_ClickEventHandler Click;

        // Raises Click as a click on the button would.
        public void Execute()
        {
            bool cancelDefault = false;
            if (Click != null)
                Click(this, ref cancelDefault);
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        public CommandBarControls Controls { get; private set; } = new CommandBarControls();
    }
}
