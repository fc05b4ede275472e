/*
 * Data classes for release notes read from JSON. Each note has a version, a date and content keyed
 * by a language code, and each content entry holds three newline-separated texts.
 */
using System;
using System.Collections.Generic;

namespace NorvaLix.src.ReleaseNotes.Models {
    public class ReleaseNote {
        public string Version { get; set; } = "";
        public DateTime Date { get; set; } = DateTime.MinValue;
        public Dictionary<string, ReleaseNoteContent> Contents { get; set; } = new Dictionary<string, ReleaseNoteContent>();
    }

    public class ReleaseNoteContent {
        public string Optimierungen { get; set; } = "";
        public string NeueFeatures { get; set; } = "";
        public string Bugfixes { get; set; } = "";
    }
}
