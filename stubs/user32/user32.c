/* Stand-in for Windows' user32.dll over X11: only the functions QuikSnap calls. Mono loads it in
 * user32's place through the dllmap in the program's App.config. */
#include <X11/Xlib.h>
#include <X11/keysym.h>
#include <pthread.h>
#include <stdlib.h>

typedef struct { int left, top, right, bottom; } RECT;

typedef struct {
    Window hwnd;
    int id;
    unsigned int modifiers;
    KeySym keysym;
} HotKey;

static KeySym keysym_of(int vk)
{
    if (vk >= 'A' && vk <= 'Z')
        return vk - 'A' + 'a';
    if (vk >= '0' && vk <= '9')
        return vk;
    if (vk >= 0x70 && vk <= 0x7B) /* VK_F1 to VK_F12 */
        return XK_F1 + (vk - 0x70);
    if (vk == 0x2C) /* VK_SNAPSHOT */
        return XK_Print;
    return NoSymbol;
}

/* Grabs the key on the root window, then for every press posts WM_HOTKEY to the window as the
 * ClientMessage that Mono's X11 driver hands to the form's WndProc. */
static void *wait_for_hotkey(void *arg)
{
    HotKey *hotkey = arg;
    Display *display = XOpenDisplay(NULL);
    Window root = DefaultRootWindow(display);
    KeyCode keycode = XKeysymToKeycode(display, hotkey->keysym);
    XGrabKey(display, keycode, hotkey->modifiers, root, False, GrabModeAsync, GrabModeAsync);
    XSelectInput(display, root, KeyPressMask);
    Atom post_message = XInternAtom(display, "_SWF_PostMessageAtom", False);
    for (;;) {
        XEvent event;
        XNextEvent(display, &event);
        if (event.type != KeyPress || event.xkey.keycode != keycode)
            continue;
        XEvent message = { 0 };
        message.xclient.type = ClientMessage;
        message.xclient.window = hotkey->hwnd;
        message.xclient.message_type = post_message;
        message.xclient.format = 32;
        message.xclient.data.l[0] = hotkey->hwnd;
        message.xclient.data.l[1] = 0x0312; /* WM_HOTKEY */
        message.xclient.data.l[2] = hotkey->id;
        XSendEvent(display, hotkey->hwnd, False, NoEventMask, &message);
        XFlush(display);
    }
    return NULL;
}

int RegisterHotKey(void *hwnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    HotKey *hotkey = malloc(sizeof(HotKey));
    hotkey->hwnd = (Window)hwnd;
    hotkey->id = id;
    hotkey->keysym = keysym_of(vk);
    hotkey->modifiers = (fsModifiers & 1 ? Mod1Mask : 0) | (fsModifiers & 2 ? ControlMask : 0) | (fsModifiers & 4 ? ShiftMask : 0);
    if (hotkey->keysym == NoSymbol) {
        free(hotkey);
        return 0;
    }
    pthread_t thread;
    pthread_create(&thread, NULL, wait_for_hotkey, hotkey);
    pthread_detach(thread);
    return 1;
}

void *GetForegroundWindow(void)
{
    Display *display = XOpenDisplay(NULL);
    Window focus;
    int revert_to;
    XGetInputFocus(display, &focus, &revert_to);
    /* With focus following the pointer, the foreground window is the top-level one under the
     * pointer, or the root window, as Windows' desktop, where there is none. */
    if (focus == PointerRoot || focus == None) {
        Window root, child;
        int root_x, root_y, x, y;
        unsigned int mask;
        XQueryPointer(display, DefaultRootWindow(display), &root, &child, &root_x, &root_y, &x, &y, &mask);
        focus = child != None ? child : root;
    }
    XCloseDisplay(display);
    return (void *)focus;
}

int GetWindowRect(void *hwnd, RECT *rect)
{
    Display *display = XOpenDisplay(NULL);
    XWindowAttributes attributes;
    Window child;
    int x, y;
    int found = XGetWindowAttributes(display, (Window)hwnd, &attributes)
        && XTranslateCoordinates(display, (Window)hwnd, attributes.root, 0, 0, &x, &y, &child);
    if (found) {
        rect->left = x;
        rect->top = y;
        rect->right = x + attributes.width;
        rect->bottom = y + attributes.height;
    }
    XCloseDisplay(display);
    return found;
}
