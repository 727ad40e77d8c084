namespace AlraLios.Enterprise.Internal
{
    /// <summary>
    /// The picture state indicates the purpose of the picture.
    /// </summary>
    public enum CePictureState : int
    {
        /// <summary>
        /// The default picture for all file explorers that use WIN32 widgets.
        /// </summary>
        cePictureWIN32Normal = 0,
        
        /// <summary>
        /// The picture to use in folder explorers where the folder is shown in its 
        /// open state (e.g. the left hand control in the management console).
        /// </summary>
        cePictureWIN32Open = cePictureWIN32Normal + 1,
        
        /// <summary>
        /// The default picture for all file explorers that use HTML.
        /// </summary>
        cePictureHTMLNormal,
        
        /// <summary>
        /// The picture to use in HTML-based folder explorers where the folder is 
        /// shown in its open state.
        /// </summary>
        cePictureHTMLOpen,
        
        /// <summary>
        /// The thumbnail picture of the object. This may be large, but for
        /// some objects it will be the primary picture compared to some of
        /// the other picture states.
        /// </summary>
        cePictureThumbnail
    }
}
