/*
 * Stand-in for the comctl32/user32 drag-image calls that Win32APIs imports.
 * Mono has no such DLLs; App.config maps them to this library, which shows no drag image:
 * every call succeeds and does nothing.
 */
#include <stdbool.h>
#include <stddef.h>

bool ImageList_BeginDrag(void *himlTrack, int iTrack, int dxHotspot, int dyHotspot) { return true; }
bool ImageList_DragEnter(void *hwndLock, int x, int y) { return true; }
bool ImageList_DragLeave(void *hwndLock) { return true; }
bool ImageList_DragMove(int x, int y) { return true; }
void ImageList_EndDrag(void) { }
void *GetDesktopWindow(void) { return NULL; }
