namespace BelveZa.Alririo_Class 
{
    /// <summary>
    /// Values are not sequential; keep them matching the native architecture codes exactly.
    /// </summary>
    public enum AppxPackageArchitecture
    {
        x86 = 0,
        Arm = 5,
        x64 = 9,
        /// <summary>
        /// Fat/Universal binary
        /// </summary>
        Neutral = 11,
        /// <summary>
        /// ARM64 support. Yes, Microsoft omited 6-8
        /// </summary>
        Arm64 = 12
    }
}
