/*
 * Button icon that, when clicked, invokes ShowQuickAccessArea with its own ControlIdentifier so
 * the owner can open the matching quick access area.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace PellaLix.UI
{
    public partial class QuavadexIntelUniteQuickAccessIcon : UserControl, IParametersUserControl
    {
        public Guid ControlIdentifier { get; set; }
        public EventHandler ShowQuickAccessArea;

        public QuavadexIntelUniteQuickAccessIcon()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // The owner assigns this delegate and compares the identifier carried in the args.
            ShowQuickAccessArea(this, new QuavadexIntelUniteEventArgs { ControlIdentifier = ControlIdentifier });
        }
    }
}
