namespace PellaLix
{
    using System;



    /// <summary>
    /// Arguments to pass it to Quavadex Intel Unite hub event handler
    /// </summary>
    internal class QuavadexInterlUniteEventArgs : EventArgs
    {

        /// <summary>
        /// Gets or sets control identifier
        /// </summary>
        public Guid ControlIdentifier { get; set; }



        /// <summary>
        /// Creates a new instance of Quavadex args
        /// </summary>
        public QuavadexInterlUniteEventArgs()
            : base()
        {
        }
    }
}
