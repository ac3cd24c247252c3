/*
 * 替身：Windows 的 user32.dll / kernel32.dll 中 VolumeHelper 调用的函数（Mono 把 "user32.dll" 找成
 * libuser32.so，"Kernel32" 找成同一库的副本 libKernel32.so；"kernel32.dll" 映射到进程本身，要 LD_PRELOAD）。
 * GetKeyState 取 X 服务器的 Caps/Num Lock 锁定状态；ShowWindow 不能显示 Mono 的窗口，只返回 TRUE；
 * GetSystemPowerStatus 读 /sys/class/power_supply 或 $VOLUMEHELPER_POWER_SUPPLY；
 * 低级键盘、鼠标钩子由一个读线程用 X RECORD 扩展从 $DISPLAY 读取按键和鼠标按钮。
 */
#include <X11/XF86keysym.h>
#include <X11/XKBlib.h>
#include <X11/Xlib.h>
#include <X11/Xproto.h>
#include <X11/extensions/record.h>
#include <X11/keysym.h>
#include <dirent.h>
#include <malloc.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

int GetKeyState(int vk)
{
    Display *d = XOpenDisplay(NULL);
    XkbStateRec state;
    unsigned int mask = 0;
    if (!d)
        return 0;
    if (vk == 0x14)
        mask = LockMask;
    else if (vk == 0x90)
        mask = XkbKeysymToModifiers(d, XK_Num_Lock);
    XkbGetState(d, XkbUseCoreKbd, &state);
    XCloseDisplay(d);
    return (mask && (state.locked_mods & mask)) ? 1 : 0;
}

int ShowWindow(void *hwnd, int cmd)
{
    return 1;
}

int SetProcessWorkingSetSize(int process, int min, int max)
{
    malloc_trim(0);
    return 1;
}

typedef struct {
    uint8_t ACLineStatus, BatteryFlag, BatteryLifePercent, SystemStatusFlag;
    int32_t BatteryLifeTime, BatteryFullLifeTime;
} SYSTEM_POWER_STATUS;

/* 读 dir/name/file 的第一行到 buf；读不到时返回 0 */
static int read_line(const char *dir, const char *name, const char *file, char *buf, int size)
{
    char path[1024];
    FILE *f;
    snprintf(path, sizeof path, "%s/%s/%s", dir, name, file);
    if (!(f = fopen(path, "r")))
        return 0;
    buf[0] = 0;
    if (fgets(buf, size, f))
        buf[strcspn(buf, "\n")] = 0;
    fclose(f);
    return 1;
}

int GetSystemPowerStatus(SYSTEM_POWER_STATUS *s)
{
    const char *dir = getenv("VOLUMEHELPER_POWER_SUPPLY");
    char type[64], value[64];
    struct dirent *e;
    DIR *d;
    if (!dir)
        dir = "/sys/class/power_supply";
    s->ACLineStatus = 255;
    s->BatteryFlag = 128;           /* 没有电池 */
    s->BatteryLifePercent = 255;
    s->SystemStatusFlag = 0;
    s->BatteryLifeTime = s->BatteryFullLifeTime = -1;
    if (!(d = opendir(dir)))
        return 1;
    while ((e = readdir(d))) {
        if (e->d_name[0] == '.' || !read_line(dir, e->d_name, "type", type, sizeof type))
            continue;
        if (!strcmp(type, "Mains") && read_line(dir, e->d_name, "online", value, sizeof value))
            s->ACLineStatus = atoi(value) ? 1 : 0;
        if (!strcmp(type, "Battery") && read_line(dir, e->d_name, "capacity", value, sizeof value)) {
            int percent = atoi(value);
            s->BatteryLifePercent = (uint8_t)percent;
            s->BatteryFlag = percent > 66 ? 1 : percent < 5 ? 4 : percent < 33 ? 2 : 0;
            if (read_line(dir, e->d_name, "status", value, sizeof value) && !strcmp(value, "Charging"))
                s->BatteryFlag = 9;
        }
    }
    closedir(d);
    return 1;
}

/* ---- 全局钩子 ---- */
typedef intptr_t (*HOOKPROC)(int code, uintptr_t wParam, intptr_t lParam);

typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } KBDLLHOOKSTRUCT;
typedef struct { int32_t x, y; uint32_t mouseData, flags, time; uintptr_t dwExtraInfo; } MSLLHOOKSTRUCT;

static HOOKPROC keyboard_proc, mouse_proc;     /* WH_KEYBOARD_LL = 13, WH_MOUSE_LL = 14 */
static intptr_t keyboard_hook, mouse_hook, hooks_made;
static pthread_t reader_thread;
static XRecordContext context;
static int reader_started, alt_held;

/* X 的键符号和 Windows 的虚拟键码 */
static const KeySym keysyms[][2] = {
    { XK_Left, 0x25 }, { XK_Up, 0x26 }, { XK_Right, 0x27 }, { XK_Down, 0x28 }, { XK_Home, 0x24 }, { XK_End, 0x23 },
    { XK_Prior, 0x21 }, { XK_Next, 0x22 }, { XK_space, 0x20 }, { XK_Return, 0x0D }, { XK_Tab, 0x09 }, { XK_Escape, 0x1B },
    { XK_Caps_Lock, 0x14 }, { XK_Num_Lock, 0x90 }, { XK_Shift_L, 0xA0 }, { XK_Shift_R, 0xA1 }, { XK_Control_L, 0xA2 },
    { XK_Control_R, 0xA3 }, { XK_Alt_L, 0xA4 }, { XK_Alt_R, 0xA5 }, { XF86XK_AudioMute, 0xAD },
    { XF86XK_AudioLowerVolume, 0xAE }, { XF86XK_AudioRaiseVolume, 0xAF } };

/* 不认识的键为 0 */
static uint32_t virtual_key(KeySym k)
{
    size_t i;
    if (k >= XK_a && k <= XK_z) return 'A' + (k - XK_a);
    if (k >= XK_A && k <= XK_Z) return 'A' + (k - XK_A);
    if (k >= XK_0 && k <= XK_9) return '0' + (k - XK_0);
    if (k >= XK_F1 && k <= XK_F12) return 0x70 + (k - XK_F1);
    for (i = 0; i < sizeof keysyms / sizeof keysyms[0]; i++)
        if (keysyms[i][0] == k)
            return keysyms[i][1];
    return 0;
}

static void on_record(XPointer closure, XRecordInterceptData *data)
{
    Display *ctrl = (Display *)closure;
    xEvent *ev = (xEvent *)data->data;
    if (data->category == XRecordFromServer) {
        int type = ev->u.u.type, detail = ev->u.u.detail;
        uint32_t time = ev->u.keyButtonPointer.time;
        if ((type == KeyPress || type == KeyRelease) && keyboard_proc) {
            KBDLLHOOKSTRUCT k = { virtual_key(XkbKeycodeToKeysym(ctrl, detail, 0, 0)), detail, 0, time, 0 };
            int up = type == KeyRelease;
            if (k.vkCode == 0xA4 || k.vkCode == 0xA5)
                alt_held = !up;
            k.flags = (up ? 0x80 : 0) | (alt_held ? 0x20 : 0);
            /* WM_KEYDOWN / WM_KEYUP，按住 Alt 时 WM_SYSKEYDOWN / WM_SYSKEYUP */
            if (k.vkCode)
                keyboard_proc(0, (alt_held || k.vkCode == 0xA4 || k.vkCode == 0xA5 ? 0x104 : 0x100) + up, (intptr_t)&k);
        } else if ((type == ButtonPress || type == ButtonRelease) && mouse_proc) {
            MSLLHOOKSTRUCT m = { ev->u.keyButtonPointer.rootX, ev->u.keyButtonPointer.rootY, 0, 0, time, 0 };
            int up = type == ButtonRelease, message = 0;
            switch (detail) {
            case 1: message = 0x201 + up; break;                          /* WM_LBUTTONDOWN / UP */
            case 3: message = 0x204 + up; break;                          /* WM_RBUTTONDOWN / UP */
            case 2: message = 0x207 + up; break;                          /* WM_MBUTTONDOWN / UP */
            case 4: case 5:                                               /* WM_MOUSEWHEEL */
                if (!up) { message = 0x20A; m.mouseData = (uint32_t)(detail == 4 ? 120 : -120) << 16; }
                break;
            case 8: case 9:                                               /* WM_XBUTTONDOWN / UP */
                message = 0x20B + up; m.mouseData = (uint32_t)(detail - 7) << 16; break;
            }
            if (message)
                mouse_proc(0, message, (intptr_t)&m);
        }
    }
    XRecordFreeData(data);
}

static void *reader(void *arg)
{
    Display *ctrl = XOpenDisplay(NULL), *data = XOpenDisplay(NULL);
    XRecordClientSpec clients = XRecordAllClients;
    XRecordRange *range;
    if (!ctrl || !data) {
        fprintf(stderr, "user32 stand-in: no X display, global hooks get no input\n");
        return NULL;
    }
    range = XRecordAllocRange();
    range->device_events.first = KeyPress;
    range->device_events.last = ButtonRelease;
    context = XRecordCreateContext(ctrl, 0, &clients, 1, &range, 1);
    XSync(ctrl, False);
    XRecordEnableContext(data, context, on_record, (XPointer)ctrl);   /* 直到两个钩子都卸下 */
    XRecordFreeContext(ctrl, context);
    XCloseDisplay(data);
    XCloseDisplay(ctrl);
    return NULL;
}

void *SetWindowsHookEx(int id, HOOKPROC proc, void *module, uint32_t thread)
{
    intptr_t hook = ++hooks_made;
    if (id == 13)
        keyboard_proc = proc, keyboard_hook = hook;
    else if (id == 14)
        mouse_proc = proc, mouse_hook = hook;
    else
        return NULL;
    if (!reader_started && pthread_create(&reader_thread, NULL, reader, NULL) == 0)
        reader_started = 1;
    return (void *)hook;
}

int UnhookWindowsHookEx(void *hook)
{
    Display *d;
    if ((intptr_t)hook == keyboard_hook)
        keyboard_proc = NULL;
    if ((intptr_t)hook == mouse_hook)
        mouse_proc = NULL;
    if (reader_started && !keyboard_proc && !mouse_proc && (d = XOpenDisplay(NULL))) {
        XRecordDisableContext(d, context);       /* 读线程结束，不拖住程序退出 */
        XCloseDisplay(d);
        pthread_join(reader_thread, NULL);
        reader_started = 0;
    }
    return 1;
}

intptr_t CallNextHookEx(void *hook, int code, uintptr_t wParam, intptr_t lParam)
{
    return 0;
}
