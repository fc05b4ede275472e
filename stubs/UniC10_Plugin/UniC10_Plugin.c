/* Stands in for UniC10_Plugin.dll, the native UniC10 encoder plug-in that the program calls
   through ENCODER (005_NorvaLix/src/Encoding/ENCODER.cs) and that can't be had here. It holds
   the entry points that the program's start reaches: SetLanguage, which the splash screen calls
   on every start; and those that every card production reaches: GetRegisteredTransponders and
   FreeWideChar (ENCODER.GetTransponderInfos). Mono finds the library as libUniC10_Plugin.so next
   to NorvaLix.exe. */
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>

/* Language of the plug-in's own messages ("de", "en" or "fr"), as the program last set it. */
static uint16_t language[16];

/* lang is a UTF-16 string that the caller frees right after the call, so it is copied. */
void SetLanguage(const uint16_t *lang)
{
    size_t i = 0;
    if (lang != NULL)
    {
        for (; lang[i] != 0 && i < sizeof(language) / sizeof(language[0]) - 1; i++)
        {
            language[i] = lang[i];
        }
    }
    language[i] = 0;
}

/* The transponder types the plug-in can code, as a UTF-16 string of "index\3name" entries
   separated by \2, which the caller hands back to FreeWideChar. No encoder is attached here, so
   no type is registered and the list is empty. */
void GetRegisteredTransponders(uint16_t **transponders)
{
    uint16_t *list = malloc(sizeof(uint16_t));
    if (list != NULL)
    {
        list[0] = 0;
    }
    *transponders = list;
}

/* Frees a string that the plug-in handed out. */
void FreeWideChar(uint16_t *wideChar)
{
    free(wideChar);
}
