/*
 * Four interface languages: German, English, French and Spanish.
 */
namespace NorvaLix.src.Language {
    public enum LANG {
        DE,
        EN,
        FR,
        ES
    }
}
