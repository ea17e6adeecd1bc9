/* Stand-in for Windows' user32.dll under Mono on Linux (built as libuser32.so beside galnera.exe).
 * Coms.cs:530-536 registers for USB device notifications; Mono has no user32, so without these two
 * entry points the main window's Load fails. Linux sends no WM_DEVICECHANGE, so nothing is
 * registered: the handle only has to be non-zero. */
#include <stdint.h>

intptr_t RegisterDeviceNotification(intptr_t recipient, intptr_t notificationFilter, int flags)
{
    return 1;
}

int UnregisterDeviceNotification(intptr_t handle)
{
    return 1;
}
