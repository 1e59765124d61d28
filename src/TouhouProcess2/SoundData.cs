/*
 * Holds the settings for one sound: whether it is music or an effect, which music slot it fills,
 * how it is played, its volume and its file path. Fields start at sentinel or placeholder values
 * so an unconfigured entry can be told apart. Two static helpers turn outside values, a numeric
 * stage code and a rule name, into this class's enum values.
 */
using System;

namespace TouhouProcess2
{
    public class SoundData
    {
        /// <summary>
        /// Enum_Tail comes after the real kinds, so it equals their count (2), and it is the
        /// field's default, meaning "not set".
        /// </summary>
        public enum SoundType
        {
            IsMusic=0,
            IsEffect,
            Enum_Tail
        }

        /// <summary>
        /// Values are implicit and sequential from タイトル=0, so Enum_Tail is 23, the slot count;
        /// reordering members changes the indices ConvertStageCodeToMusicType returns.
        /// </summary>
        public enum MusicType 
        {
            タイトル=0,
            キャラ選択,
            対戦,
            博霊神社_壊,
            魔法の森,
            玄武の沢,
            妖怪の山,
            玄雲海,
            有頂天,
            博霊神社_修,
            霧雨魔法店,
            人形の森,
            時計台,
            大図書館,
            冥界,
            紅魔館,
            白玉楼,
            迷いの竹林,
            霧の湖の辺,
            守矢神社,
            センター入口,
            センター通路,
            炉心部,
            Enum_Tail ,
        }

        /// <summary>
        /// Tail_Unknown is what ConvertPlayRule returns for any unrecognised name.
        /// </summary>
        public enum PlayRule
        {
            Single=0,
            Random,
            Stage,
            Tail_Unknown,
        }

        public SoundType soundType { get { return _soundType; } set { _soundType = value; } }
        public MusicType musicType { get { return _musicType; } set { _musicType = value; } }
        public PlayRule rule { get { return _playRule; } set { _playRule = value; } }
        public int volume { get { return _volume; } set { _volume = value; } }
        public string path { get { return _path; } set { _path = value; } }

        private SoundType _soundType = SoundType.Enum_Tail;
        private MusicType _musicType = MusicType.Enum_Tail;
        /// <summary>
        /// No initializer, so this starts as Single, the zero member.
        /// </summary>
        private PlayRule _playRule ;
        /// <summary>
        /// The setter stores any int without checking its range.
        /// </summary>
        private int _volume = 50;
        /// <summary>
        /// A non-null placeholder, so reading path before it is set never yields null.
        /// </summary>
        private string _path = "未設定";

        /// <summary>
        /// Maps a game stage code to a MusicType slot index. Codes are
        /// sparse (0-5, 10-18, 30-34); any other code returns 0, which is the タイトル slot, so an
        /// unknown stage is indistinguishable from the title track.
        /// </summary>
        public static int ConvertStageCodeToMusicType(uint stage)
        {
            int ret=0;
            switch(stage)
            {
                case 0: ret = (int)MusicType.博霊神社_壊; break;
                case 1: ret = (int)MusicType.魔法の森; break;
                case 2: ret = (int)MusicType.玄武の沢; break;
                case 3: ret = (int)MusicType.妖怪の山; break;
                case 4: ret = (int)MusicType.玄雲海; break;
                case 5: ret = (int)MusicType.有頂天; break;
                // For example, stage code 10 yields 9, the position of 博霊神社_修 in MusicType.
                case 10: ret = (int)MusicType.博霊神社_修; break;
                case 11: ret = (int)MusicType.霧雨魔法店; break;
                case 12: ret = (int)MusicType.時計台; break;
                case 13: ret = (int)MusicType.人形の森; break;
                case 14: ret = (int)MusicType.大図書館; break;
                case 15: ret = (int)MusicType.冥界; break;
                case 16: ret = (int)MusicType.紅魔館; break;
                case 17: ret = (int)MusicType.白玉楼; break;
                case 18: ret = (int)MusicType.迷いの竹林; break;
                case 30: ret = (int)MusicType.霧の湖の辺; break;
                case 31: ret = (int)MusicType.守矢神社; break;
                case 32: ret = (int)MusicType.センター入口; break;
                case 33: ret = (int)MusicType.センター通路; break;
                case 34: ret = (int)MusicType.炉心部; break;
            }
            return ret;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "single" gives Tail_Unknown; a null string also
        /// falls to the default case rather than throwing.
        /// </summary>
        public static PlayRule ConvertPlayRule(string rule)
        {
            PlayRule ret=PlayRule.Single;
            switch(rule)
            {
                case "Single":ret = PlayRule.Single; break;
                case "Random": ret = PlayRule.Random; break;
                case "Stage": ret = PlayRule.Stage; break;
                default: ret= PlayRule.Tail_Unknown; break;
            }
            return ret;
        }
    }
}
