using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Presenter.Impl;
using VelroRa.Core.Service.Impl;
using VelroRa.Core.View;
using VelroRa.UI.MetaDraw;
using VelroRa.View;
using VelroRa.View.UserControls;
using Xunit;
using static VelroRa.Tests.Core.CoreTestHelper;

namespace VelroRa.Tests.App
{
    public class VisualEditTests : IMainView, IApplicationContext
    {
        private readonly CoreServices services = NewServices();
        private readonly List<string> errors = new List<string>();
        private readonly MainPresenter presenter;
        private readonly VisualEdit visualEdit = new VisualEdit();
        private readonly BTIS.MetaDraw.MetaDraw metaDraw;
        private Window window;

        public VisualEditTests()
        {
            Context.CableService = services.CableService;
            Context.FrameService = services.FrameService;
            presenter = new MainPresenter(this, services, new PresenterContext());
            visualEdit.AppContext = this;
            visualEdit.Presenter = presenter;
            visualEdit.MoveModel += presenter.MoveModel;
            metaDraw = visualEdit.Controls.OfType<BTIS.MetaDraw.MetaDraw>().Single();
        }

        private Frame ShowCalculatedWindow(Frame frame = null)
        {
            if (frame == null)
            {
                var file = TempFile(".mct");
                File.Copy(ExampleFile, file);
                presenter.OpenProject(file);
                frame = presenter.CurrentProject.Frames[0];
            }
            presenter.ActiveFrame = frame;
            presenter.CalculateFrame();
            presenter.ActiveWindow = window = frame.Windows[0, 0];
            visualEdit.SelectModel(window);
            visualEdit.ZoomToFactor(100);
            Assert.Empty(errors);
            return frame;
        }

        private Rectangle Drawn(IDomainObject module)
        {
            metaDraw.Current = MetaDrawUtil.FindMetaDrawObject(metaDraw, module);
            return Rectangle.FromLTRB(metaDraw.ObjLeft, metaDraw.ObjTop, metaDraw.ObjRight, metaDraw.ObjBottom);
        }

        private Point Client(int x, int y)
        {
            var range = Enumerable.Range(0, 5000).ToList();
            return new Point(range.First(c => metaDraw.ClientToLogicX(c) >= x), range.First(c => metaDraw.ClientToLogicY(c) >= y));
        }

        private void Mouse(string method, Point at)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(metaDraw, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
        }

        private void Drag(IDomainObject module, int dx, int dy)
        {
            var r = Drawn(module);
            var from = Client(r.Left + 50, r.Top + 50);
            var to = Client(r.Left + 50 + dx, r.Top + 50 + dy);
            Mouse("OnMouseDown", from);
            Mouse("OnMouseMove", to);
            Mouse("OnMouseUp", to);
        }

        private Rectangle DrawnAfterRedraw(IDomainObject module)
        {
            visualEdit.ForceRedraw();
            visualEdit.SelectModel(window);
            return Drawn(module);
        }

        [Fact]
        public void ModuleDraggedToTheDesktopReachesTheProjectAndStaysThereAfterARedraw()
        {
            var cable = ShowCalculatedWindow().Cables.Single(c => c.Name == "K5");
            var dropped = Drawn(cable);
            dropped.Offset(2000, 100);

            Drag(cable, 2000, 100);

            Assert.Null(cable.Window);
            Assert.Equal(dropped.Location, new Point(cable.X, cable.Y));
            Assert.True(presenter.IsProjectDirty);
            Assert.Equal(dropped, DrawnAfterRedraw(cable));
        }

        [Fact]
        public void ModuleDraggedInARoundFrameWithAGridOffsetStaysWhereItWasDropped()
        {
            var frame = CreateFrame(services, FrameDataType.RGP, 80, 1, 1);
            var cable = AddCables(services, frame, 18, 1)[0];
            ShowCalculatedWindow(frame);
            var dropped = Drawn(cable);
            dropped.Offset(100, 50);

            Drag(cable, 100, 50);

            Assert.Same(window, cable.Window);
            Assert.Equal(dropped, DrawnAfterRedraw(cable));
        }

        [Fact]
        public void ModuleDroppedOntoAnotherIsReportedAsOverlappingInTheCurrentWindow()
        {
            var frame = ShowCalculatedWindow();
            var k5 = frame.Cables.Single(c => c.Name == "K5");
            var k2 = frame.Cables.Single(c => c.Name == "K2");
            Assert.Empty(presenter.GetOverlappingModulesForCurrentWindow());

            Drag(k5, k2.X - k5.X, k2.Y - k5.Y);

            Assert.Same(window, k5.Window);
            Assert.Contains(presenter.GetOverlappingModulesForCurrentWindow(),
                o => new[] { o.FirstModule, o.SecondModule }.OrderBy(m => m.Id).SequenceEqual(new IModule[] { k5, k2 }.OrderBy(m => m.Id)));
        }

        [Fact]
        public void ClickNearTheBorderOfTwoModulesSelectsTheOneUnderThePointer()
        {
            var frame = ShowCalculatedWindow();
            var k3 = frame.Cables.Single(c => c.Name == "K3");
            var k4 = frame.Cables.Single(c => c.Name == "K4");
            var selected = new List<IDomainObject>();
            visualEdit.ModelSelected += selected.Add;
            var r = Drawn(k3);
            Assert.Equal(r.Right, Drawn(k4).Left);

            var inside = Client(r.Right - 15, r.Top + 100);
            Mouse("OnMouseDown", inside);
            Mouse("OnMouseUp", inside);

            Assert.Equal(new IDomainObject[] { k3 }, selected);
        }

        [Fact]
        public void StackingCommandsChangeTheDrawingOrderOfTheSelectedModule()
        {
            var cable = ShowCalculatedWindow().Cables[0];
            visualEdit.SelectModel(cable);
            var last = MetaDrawUtil.GetAllMDObjects(metaDraw).Length - 1;
            var order = new List<int>();
            foreach (var command in new System.Action[] { visualEdit.SendBack, visualEdit.MoveOneUp, visualEdit.MoveFront, visualEdit.SendOneDown })
            {
                command();
                order.Add(System.Array.IndexOf(MetaDrawUtil.GetAllMDObjects(metaDraw), MetaDrawUtil.FindMetaDrawObject(metaDraw, cable)));
            }

            Assert.Equal(new[] { 0, 1, last, last - 1 }, order);
        }

        [Fact]
        public void ModuleSentToTheBackOfARoundFrameCanStillBeSelected()
        {
            var frame = CreateFrame(services, FrameDataType.RGP, 120, 1, 1);
            var cable = AddCables(services, frame, 18, 1)[0];
            ShowCalculatedWindow(frame);
            visualEdit.SelectModel(cable);
            visualEdit.SendBack();
            var selected = new List<IDomainObject>();
            visualEdit.ModelSelected += selected.Add;
            var r = Drawn(cable);

            Mouse("OnMouseDown", Client(4500, 3500));
            Mouse("OnMouseDown", Client(r.Left + 50, r.Top + 50));

            Assert.Equal(new IDomainObject[] { cable }, selected);
        }

        [Fact]
        public void CopiedImageHasTheDrawingsSize()
        {
            ShowCalculatedWindow();
            Clipboard.Clear();

            visualEdit.CopyImage();

            Assert.True(Clipboard.ContainsImage());
            Assert.Equal(new Size(metaDraw.OrigWidth, metaDraw.OrigHeight), metaDraw.Picture.Image.Size);
        }

        MainSizeOptionsDto IMainView.SizeOptions { get; set; }
        MainSettingsDto IMainView.Settings { set { } }
        bool IApplicationContext.IsCableListActive { get { return false; } }
        Project IApplicationContext.CurrentProject { get { return presenter.CurrentProject; } }
        Frame IApplicationContext.CurrentActiveFrame { get { return presenter.ActiveFrame; } }
        Window IApplicationContext.CurrentActiveWindow { get { return presenter.ActiveWindow; } }
        void IView.ShowErrorMessageToUser(string message) { errors.Add(message); }
        void IMainView.ShowMessageToUser(string message) { errors.Add(message); }
        void IMainView.ShowStatusMessage(string message) { }
        void IApplicationContext.SetStatusMessage(string message) { }
        bool IMainView.ShowQuestionToUser(string message) { return true; }
        bool IMainView.AskUserOkCancelQuestion(string p) { return true; }
    }
}
