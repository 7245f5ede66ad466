/* Scanner stand-in: plays the scanner on its USB serial port (a device: see README.md).
 *
 *   scanner [-p PORT] [-d DIR] [-m MODEL] [-f VERSION] [-s STEP_MS] [-o OBJECT] [-b]
 *
 * It opens a pseudo-terminal and links DIR/COM<PORT> (default ./COM7) to it: the program opens
 * "COM7" as a path relative to its folder, so that is its port (Mono also needs ../ptyfix.c).
 * It answers the serial protocol of SerialCtl (ScanWare_UI/SerialCtl.cs):
 *
 *   command  '@' + cmd, a, b as 4-byte little-endian ints, each turned into 8 bytes by set_uchar
 *            (high nibble + 97, then low nibble + 97), then the data bytes the same way, then '\n'
 *   query    '$' + text + '\n'
 *   reply    tag + ' ' + text + "\r\n"; the tag is cmd in decimal, or the query text
 *
 *    0/1 left laser on/off   2/3 right laser on/off   4/5 LEDs on/off
 *    6/7 left AE light on/off   8/9 right AE light on/off   10/11 LCM lock/unlock
 *   13 turntable turns a degrees (0: one step of 1.8 degrees)   14 laser home   15 turntable to 0
 *   17 turntable idle: stops a turn where it is   18 print bed home, replies "GO"
 *   19 (0x13) and query "a": status "MCH_MODEL:hh;NAME:..;SN:..;FW:x.y.z", ";PRN" added while busy
 *   20 firmware block: a = offset, b = sum of its bytes   21 firmware end: a = length, b = sum
 *   Replies "SF" when done, "NG" when refused. Moves take their time (-s: one step, default
 *   720 ms, a full turn in 144 s; laser home 3 s; print bed home 5 s) and run one at a time;
 *   the rest is answered at once. A firmware image starts with a line "FW <version>".
 *
 * -m gives the model index, -f the firmware version (default 1.0.0), -b a print running (busy),
 * -o the virtual object on the turntable that its cameras see (ScannerCameras.cs):
 * sphere:R (a ball of radius R mm) or box:WxHxD (W wide, H high, D deep, in mm); none by default.
 * Its state, for the camera stand-in and the WMI stand-in, is rewritten on each change in
 * DIR/COM<PORT>.state, one key=value a line (see write_state). SIGTERM/SIGINT, or the end of the
 * process that started it, remove the link and the state file: the scanner is unplugged. */
#define _DEFAULT_SOURCE
#define _XOPEN_SOURCE 700
#include <errno.h>
#include <fcntl.h>
#include <math.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/prctl.h>
#include <sys/select.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define STEP_DEG 1.8
#define FW_MAX (1 << 20)

static char link_path[4096], state_path[4096], tty_name[256], port_name[32];
static int master, model, busy_printing, step_ms = 720;
static char firmware[64] = "1.0.0";
static char object[64];
static int laser_l, laser_r, led, ae_l, ae_r, lcm_locked, laser_homed, bed_homed, moving;
static double angle;
static unsigned char fw_image[FW_MAX];
static long fw_len;
static volatile sig_atomic_t stop;

/* the move under way: its command, its tag, its end and its turn */
static int move_cmd = -1;
static double move_due, move_start, move_deg;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

static void write_state(void)
{
    char tmp[4200];
    FILE *f;
    snprintf(tmp, sizeof tmp, "%s.tmp", state_path);
    f = fopen(tmp, "w");
    if (!f)
        return;
    fprintf(f, "pid=%d\nport=%s\ntty=%s\nusb=VID_0483&PID_5740\ndescription=3D Scanner stand-in\n",
            (int)getpid(), port_name, tty_name);
    fprintf(f, "model=%d\nname=3D Scanner stand-in\nserial=SN0001\nfirmware=%s\n", model, firmware);
    fprintf(f, "busy=%d\nturntable_angle=%.2f\nturntable_moving=%d\n", busy_printing || move_cmd >= 0, angle, moving);
    fprintf(f, "laser_left=%d\nlaser_right=%d\nled=%d\nae_light_left=%d\nae_light_right=%d\n", laser_l, laser_r, led, ae_l, ae_r);
    fprintf(f, "lcm_locked=%d\nlaser_homed=%d\nprint_bed_homed=%d\nobject=%s\n", lcm_locked, laser_homed, bed_homed, object);
    fclose(f);
    rename(tmp, state_path);
}

static void reply(const char *tag, const char *text)
{
    char line[512];
    int n = snprintf(line, sizeof line, "%s %s\r\n", tag, text);
    if (write(master, line, n) < 0)
        perror("scanner: write");
}

static void reply_cmd(int cmd, const char *text)
{
    char tag[16];
    snprintf(tag, sizeof tag, "%d", cmd);
    reply(tag, text);
}

static void status(const char *tag)
{
    char text[256];
    snprintf(text, sizeof text, "MCH_MODEL:%02X;NAME:3D Scanner stand-in;SN:SN0001;FW:%s%s",
             model, firmware, (busy_printing || move_cmd >= 0) ? ";PRN" : "");
    reply(tag, text);
}

/* ends the move under way: at its end, or (idle) where the turntable is now */
static void finish_move(int idle)
{
    double done = 1.0;
    int cmd;
    if (move_cmd < 0)
        return;
    if (idle && move_due > move_start)
        done = (now() - move_start) / (move_due - move_start);
    if (done > 1.0)
        done = 1.0;
    if (move_cmd == 13)
        angle = fmod(angle + move_deg * done, 360.0);
    else if (move_cmd == 15)
        angle = done >= 1.0 ? 0.0 : angle;
    else if (move_cmd == 14)
        laser_homed = 1;
    else if (move_cmd == 18)
        bed_homed = 1;
    cmd = move_cmd;
    move_cmd = -1;
    moving = 0;
    write_state();
    if (!idle)
        reply_cmd(cmd, cmd == 18 ? "GO" : "SF");
}

static void start_move(int cmd, double seconds, double deg)
{
    if (move_cmd >= 0) {            /* one move at a time: the last one ends first */
        double wait = move_due - now();
        if (wait > 0)
            usleep((useconds_t)(wait * 1e6));
        finish_move(0);
    }
    move_cmd = cmd;
    move_start = now();
    move_due = move_start + seconds;
    move_deg = deg;
    moving = (cmd == 13 || cmd == 15);
    write_state();
}

static long sum(const unsigned char *p, long n)
{
    long s = 0;
    while (n-- > 0)
        s += *p++;
    return s;
}

/* 8 bytes of set_uchar back into 4 */
static void get_uchar(const unsigned char *src, unsigned char *dst, int n)
{
    int i;
    for (i = 0; i < n; i++)
        dst[i] = (unsigned char)(((src[2 * i] - 97) & 0xF0) | ((src[2 * i + 1] - 97) & 0x0F));
}

static void command(const unsigned char *frame, long len)
{
    unsigned char head[12], *data;
    int cmd, a, b, steps;
    long n;
    int *flag[10] = {&laser_l, &laser_l, &laser_r, &laser_r, &led, &led, &ae_l, &ae_l, &ae_r, &ae_r};

    if (len < 24 || (len - 24) % 8 != 0) {
        reply("?", "NG");
        return;
    }
    get_uchar(frame, head, 12);
    memcpy(&cmd, head, 4);
    memcpy(&a, head + 4, 4);
    memcpy(&b, head + 8, 4);
    n = (len - 24) / 2;
    data = (unsigned char *)frame + 24;
    get_uchar(data, data, (int)n);      /* decoded in place: each byte needs two */

    if (cmd >= 0 && cmd <= 9) {
        *flag[cmd] = (cmd % 2 == 0);
        write_state();
        reply_cmd(cmd, "SF");
    } else if (cmd == 10 || cmd == 11) {
        lcm_locked = (cmd == 10);
        write_state();
        reply_cmd(cmd, "SF");
    } else if (cmd == 13) {
        steps = a == 0 ? 1 : (int)lround(a / STEP_DEG);
        start_move(13, steps * step_ms / 1000.0, steps * STEP_DEG);
    } else if (cmd == 14) {
        start_move(14, 3.0, 0);
    } else if (cmd == 15) {
        start_move(15, step_ms / 1000.0, 0);
    } else if (cmd == 17) {
        finish_move(1);
        reply_cmd(cmd, "SF");
    } else if (cmd == 18) {
        start_move(18, 5.0, 0);
    } else if (cmd == 19) {
        status("19");
    } else if (cmd == 20) {
        if (a < 0 || a + n > FW_MAX || sum(data, n) != b) {
            reply_cmd(cmd, "NG");
            return;
        }
        memcpy(fw_image + a, data, n);
        if (a + n > fw_len)
            fw_len = a + n;
        reply_cmd(cmd, "SF");
    } else if (cmd == 21) {
        char version[64];
        if (a > 0 && a <= fw_len && sum(fw_image, a) == b &&
            sscanf((char *)fw_image, "FW %63[0-9.]", version) == 1) {
            strcpy(firmware, version);
            write_state();
            reply_cmd(cmd, "SF");
        } else {
            reply_cmd(cmd, "NG");
        }
        fw_len = 0;
    } else {
        reply_cmd(cmd, "NG");
    }
}

static void on_signal(int sig)
{
    (void)sig;
    stop = 1;
}

int main(int argc, char **argv)
{
    const char *dir = ".";
    int port = 7, opt, slave;
    static unsigned char line[1 << 16];
    long used = 0;
    struct termios tio;
    struct sigaction sa;

    while ((opt = getopt(argc, argv, "p:d:m:f:s:o:b")) != -1) {
        switch (opt) {
        case 'p': port = atoi(optarg); break;
        case 'd': dir = optarg; break;
        case 'm': model = atoi(optarg); break;
        case 'f': snprintf(firmware, sizeof firmware, "%s", optarg); break;
        case 's': step_ms = atoi(optarg); break;
        case 'o': snprintf(object, sizeof object, "%s", optarg); break;
        case 'b': busy_printing = 1; break;
        default:
            fprintf(stderr, "usage: %s [-p PORT] [-d DIR] [-m MODEL] [-f VERSION] [-s STEP_MS] [-o OBJECT] [-b]\n", argv[0]);
            return 2;
        }
    }

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) < 0 || unlockpt(master) < 0) {
        perror("scanner: pseudo-terminal");
        return 1;
    }
    snprintf(tty_name, sizeof tty_name, "%s", ptsname(master));
    slave = open(tty_name, O_RDWR | O_NOCTTY);     /* held open, so the line stays up between users */
    if (slave < 0 || tcgetattr(slave, &tio) < 0) {
        perror("scanner: pseudo-terminal");
        return 1;
    }
    cfmakeraw(&tio);
    tcsetattr(slave, TCSANOW, &tio);

    snprintf(port_name, sizeof port_name, "COM%d", port);
    snprintf(link_path, sizeof link_path, "%s/%s", dir, port_name);
    snprintf(state_path, sizeof state_path, "%s/%s.state", dir, port_name);
    unlink(link_path);
    if (symlink(tty_name, link_path) < 0) {
        perror("scanner: link");
        return 1;
    }
    write_state();

    memset(&sa, 0, sizeof sa);
    sa.sa_handler = on_signal;
    sigaction(SIGTERM, &sa, NULL);
    sigaction(SIGINT, &sa, NULL);
    prctl(PR_SET_PDEATHSIG, SIGTERM);   /* unplugged too when the one who started it ends */
    printf("scanner: %s -> %s\n", link_path, tty_name);
    fflush(stdout);

    while (!stop) {
        fd_set rd;
        struct timeval tv, *wait = NULL;
        long i, start, got;

        if (move_cmd >= 0) {
            double left = move_due - now();
            if (left <= 0) {
                finish_move(0);
                continue;
            }
            tv.tv_sec = (long)left;
            tv.tv_usec = (long)((left - tv.tv_sec) * 1e6);
            wait = &tv;
        }
        FD_ZERO(&rd);
        FD_SET(master, &rd);
        if (select(master + 1, &rd, NULL, NULL, wait) <= 0)
            continue;
        got = read(master, line + used, sizeof line - used);
        if (got <= 0)
            continue;
        used += got;
        start = 0;
        for (i = 0; i < used; i++) {
            if (line[i] != '\n')
                continue;
            if (line[start] == '@')
                command(line + start + 1, i - start - 1);
            else if (line[start] == '$') {
                line[i] = 0;
                if (strcmp((char *)line + start + 1, "a") == 0)
                    status("a");
                else
                    reply((char *)line + start + 1, "NG");
            }
            start = i + 1;
        }
        memmove(line, line + start, used - start);
        used -= start;
        if (used == sizeof line)
            used = 0;
    }
    unlink(link_path);
    unlink(state_path);
    return 0;
}
