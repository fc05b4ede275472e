/*
 * Reads a JSON array of release notes from a fixed relative path once, when the handler is
 * constructed, and lets callers look up a note by its exact version string.
 */
using NorvaLix.src.ReleaseNotes.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace NorvaLix.src.ReleaseNotes.Controllers {
    public class ReleaseNoteHandler {
        /// <summary>
        /// This path is relative, so it resolves against the process's current working directory.
        /// </summary>
        private readonly string _filePath = Path.Combine("lib", "internal", "version", "ReleaseNotes.json");
        public List<ReleaseNote> Notes { get; private set; } = new List<ReleaseNote>();
        public ReleaseNoteHandler() { Load(); }
        private void Load() {
            if (!File.Exists(_filePath)) {
                Notes = new List<ReleaseNote>();
                return;
            }
            // A read error, invalid JSON or a JSON null each leave Notes as an empty list.
            try {
                string json = File.ReadAllText(_filePath, System.Text.Encoding.UTF8);
                Notes = JsonConvert.DeserializeObject<List<ReleaseNote>>(json) ?? new List<ReleaseNote>();
            } catch (Exception) {
                Notes = new List<ReleaseNote>();
            }
        }
        public ReleaseNote GetByVersion(string version) {
            try {
                // The match is an ordinal, case-sensitive equality check. Find returns the first
                // matching note, or null if none match.
                return Notes.Find(n => n.Version == version);
            } catch (Exception) {
                return null;
            }
        }
    }
}
