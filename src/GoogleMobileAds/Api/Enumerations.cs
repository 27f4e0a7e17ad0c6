namespace GoogleMobileAds.Api {
    /// <summary>
    /// Enumerates all supported ad positions.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Top
        /// </summary>
        Top,

        /// <summary>
        /// Bottom
        /// </summary>
        Bottom,

        /// <summary>
        /// Top left
        /// </summary>
        TopLeft,

        /// <summary>
        /// Top right
        /// </summary>
        TopRight,
        
        /// <summary>
        /// Bottom left
        /// </summary>
        BottomLeft,

        /// <summary>
        /// Bottom right
        /// </summary>
        BottomRight
    }

    /// <summary>
    /// Enumerates all of the supported genders.
    /// </summary>
    public enum Gender {
        /// <summary>
        /// Unknown gender.
        /// </summary>
        Unknown,

        /// <summary>
        /// Male gender.
        /// </summary>
        Male,

        /// <summary>
        /// Female gender.
        /// </summary>
        Female
    }
}
