namespace Assets.Scripts.Statics.Names
{
    /// <summary/>
    public static class MethodNames
    {
        /// <summary/>
        public const string START_TAP_ANIMATION = "StartTapAnimation";
        /// <summary/>
        public const string END_TAP_ANIMATION = "EndTapAnimation";
    }
}
