/*
 * Quick access area that RoomControl gives the same ControlIdentifier as its icon and shows when
 * that icon is clicked.
 */
using System;
using System.Windows.Controls;

namespace PellaLix.UI
{
    public partial class QuavadexIntelUniteQuickAccessControl : UserControl, IParametersUserControl
    {
        public Guid ControlIdentifier { get; set; }
        public EventHandler Deallocated;
        public EventHandler HideQuickAccess;

        public QuavadexIntelUniteQuickAccessControl()
        {
            InitializeComponent();
        }
    }
}
