namespace PellaLix
{
    using System;



    /// <summary>
    /// Arguments to pass it to Quavadex Intel Unite hub event handler
    /// </summary>
    internal class QuavadexIntelUniteEventArgs : EventArgs
    {

        /// <summary>
        /// Gets or sets control identifier
        /// </summary>
        public Guid ControlIdentifier { get; set; }



        /// <summary>
        /// Creates a new instance of Quavadex args
        /// </summary>
        public QuavadexIntelUniteEventArgs()
            : base()
        {
        }
    }
}
