// Stand-in for the COM component's GUI helpers on Windows' GUI: a screen of the given size with
// no XP visual styles and no device, so the drawing, theming, locking and positioning calls do
// nothing.
using System.Reflection;

namespace WelraVan
{
    public class xnGuiXPClass : _xnGuiXP
    {
        private readonly int m_Width;
        private readonly int m_Height;

        public xnGuiXPClass(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        public string xnWhoCreatedMe() => Assembly.GetEntryAssembly()?.GetName().Name;

        public bool xnXPInterfaceActive() => false;

        public bool xnInitCommonControls() => true;

        public void xnDrawGradient(int hDC, int lLeft, int lTop, int lRight, int lBottom, int lEndColour, int lStartColour, bool bVertical = false) { }

        public void xnMakeTransparentControl(ref object fControls) { }

        public void xnPreparaTabs(ref object objForm, int lBckColor = -1, bool bResize = false) { }

        public void xnPreparaTabsDeprecated(ref object objForm, int lBckColor = -1, bool bResize = false) { }

        public void xnApplyXpTheme(ref object obj, string sClassTheme, int lPart) { }

        public int xnGetFontsDPI() => 96;

        public double xnGetAspectRatio() => (double)m_Width / m_Height;

        public int xnGetSystemMetrics(xn_eSystemMetrics iMetric) => iMetric == xn_eSystemMetrics.SM_CXSCREEN ? m_Width : m_Height;

        public void xnGetAbsolutePosition(object objControl, ref double dLeft, ref double dTop) { }

        public void xnLockWindow(int hWnd) { }

        public void xnUnlockWindow() { }
    }
}
