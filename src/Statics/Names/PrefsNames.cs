namespace Assets.Scripts.Statics.Names
{
    /// <summary/>
    public static class PrefsNames
    {
        /// <summary/>
        public const string LAUNCH_COUNT = "LaunchCount";
        /// <summary/>
        public const string BEST_SCORE = "BestScore";
    }
}
