/* Stand-in for the native local web server kmc_webserver (Rust, Actix/Femto) that 015 JalbeZo P/Invokes.
 * Serves HTTP on 127.0.0.1, refuses requests whose Origin is not allowed, hands each request to the app's
 * RequestHandler as a HandleUrl request and answers with what the app passes to the success/error callback.
 * Built as libkmc_webserver.so by 015_JalbeZo/JalbeZo.csproj. */
#include <arpa/inet.h>
#include <errno.h>
#include <netinet/in.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

enum { OK = 0, ARG_NULL = 2, SERVER_START = 5 }; /* JalbeZo.ResultValue */
#define REPLY_TIMEOUT_S 300

typedef void (*log_cb)(const char *);
typedef void (*success_cb)(intptr_t server_state, intptr_t response);
typedef void (*error_cb)(intptr_t server_state, const char *message);
typedef struct { uint32_t type; intptr_t value; } request_t;
typedef void (*request_handler)(intptr_t request_state, intptr_t server_state, success_cb, error_cb, request_t);

typedef struct { char *url, *bundle; } url_response;
typedef struct { pthread_mutex_t m; pthread_cond_t c; int refs, done, status; char *body; } pending;
typedef struct { int fd, refs, port; pthread_t thread; char **origins; size_t n; request_handler handler; intptr_t state; } server;
typedef struct { server *s; int fd; } conn;

static log_cb g_log;
static __thread uint32_t last_result;
static __thread char last_msg[256];

static uint32_t fail(uint32_t r, const char *msg) { last_result = r; snprintf(last_msg, sizeof last_msg, "%s", msg); return r; }
static uint32_t ok(void) { last_result = OK; last_msg[0] = 0; return OK; }

static void logf_(const char *fmt, ...) {
    char buf[512]; va_list ap;
    if (!g_log) return;
    va_start(ap, fmt); vsnprintf(buf, sizeof buf, fmt, ap); va_end(ap);
    g_log(buf);
}

void kmc_web_server_logging_init(log_cb logger) { g_log = logger; }
/* Unattested events go to the cloud, which is not here: the URL is accepted and nothing is sent. */
void kmc_web_server_unattested_url_init(const char *url) { (void)url; }
uint32_t kmc_web_get_last_result(void) { return last_result; }
/* The runtime frees the returned string with free(). */
char *kmc_web_get_last_result_msg(void) { return strdup(last_msg); }

uint32_t kmc_web_handle_url_response_new(const char *redirect_url, const char *bundle, intptr_t *out) {
    if (!redirect_url || !out) return fail(ARG_NULL, "redirect url or out handle is null");
    url_response *r = calloc(1, sizeof *r);
    r->url = strdup(redirect_url);
    r->bundle = bundle ? strdup(bundle) : NULL;
    *out = (intptr_t)r;
    return ok();
}

static void json_str(char *dst, size_t cap, const char *s) {
    size_t i = 0;
    if (!s) { snprintf(dst, cap, "null"); return; }
    dst[i++] = '"';
    for (; *s && i + 8 < cap; s++) {
        unsigned char ch = (unsigned char)*s;
        if (ch == '"' || ch == '\\') { dst[i++] = '\\'; dst[i++] = ch; }
        else if (ch < 0x20) i += sprintf(dst + i, "\\u%04x", ch);
        else dst[i++] = ch;
    }
    dst[i++] = '"'; dst[i] = 0;
}

static void release(pending *p) {
    pthread_mutex_lock(&p->m);
    int left = --p->refs;
    pthread_mutex_unlock(&p->m);
    if (!left) { free(p->body); free(p); }
}

static void complete(pending *p, int status, char *body) {
    pthread_mutex_lock(&p->m);
    if (!p->done) { p->done = 1; p->status = status; p->body = body; } else free(body);
    pthread_cond_signal(&p->c);
    pthread_mutex_unlock(&p->m);
    release(p);
}

static void on_success(intptr_t state, intptr_t response) {
    url_response *r = (url_response *)response;
    size_t cap = 3 * (strlen(r->url) + (r->bundle ? strlen(r->bundle) : 0)) + 64;
    char *u = malloc(cap), *b = malloc(cap), *body = malloc(2 * cap);
    json_str(u, cap, r->url); json_str(b, cap, r->bundle);
    sprintf(body, "{\"redirect_url\":%s,\"redirect_bundle\":%s}", u, b);
    free(u); free(b); free(r->url); free(r->bundle); free(r);
    complete((pending *)state, 200, body);
}

static void on_error(intptr_t state, const char *message) {
    size_t cap = 3 * (message ? strlen(message) : 0) + 32;
    char *m = malloc(cap), *body = malloc(cap + 16);
    json_str(m, cap, message);
    sprintf(body, "{\"error\":%s}", m);
    free(m);
    complete((pending *)state, 500, body);
}

static void server_release(server *s) {
    if (__atomic_sub_fetch(&s->refs, 1, __ATOMIC_ACQ_REL)) return;
    for (size_t i = 0; i < s->n; i++) free(s->origins[i]);
    free(s->origins); free(s);
}

/* Value of header `name` in the raw request head, copied into out. */
static int header(const char *head, const char *name, char *out, size_t cap) {
    size_t n = strlen(name);
    for (const char *l = strstr(head, "\r\n"); l && l[2]; l = strstr(l + 2, "\r\n")) {
        if (strncasecmp(l + 2, name, n) || l[2 + n] != ':') continue;
        const char *v = l + 3 + n, *e = strstr(v, "\r\n");
        if (!e) return 0;
        while (*v == ' ') v++;
        size_t len = (size_t)(e - v) < cap - 1 ? (size_t)(e - v) : cap - 1;
        memcpy(out, v, len); out[len] = 0;
        return 1;
    }
    return 0;
}

/* An allowed origin is "scheme://server[/url-subpath]"; the browser's Origin is its scheme://server part. */
static int origin_allowed(server *s, const char *origin) {
    for (size_t i = 0; i < s->n; i++) {
        const char *a = s->origins[i], *sep = strstr(a, "://");
        const char *slash = sep ? strchr(sep + 3, '/') : NULL;
        size_t len = slash ? (size_t)(slash - a) : strlen(a);
        if (strlen(origin) == len && !strncasecmp(a, origin, len)) return 1;
    }
    return 0;
}

static void reply(int fd, int status, const char *origin, const char *extra, const char *body) {
    const char *text = status == 200 ? "OK" : status == 204 ? "No Content" : status == 400 ? "Bad Request"
        : status == 403 ? "Forbidden" : status == 504 ? "Gateway Timeout" : "Internal Server Error";
    char head[1024];
    int n = snprintf(head, sizeof head, "HTTP/1.1 %d %s\r\nContent-Type: application/json\r\nContent-Length: %zu\r\n"
        "Connection: close\r\n%s%s%s%s\r\n", status, text, body ? strlen(body) : 0,
        origin ? "Access-Control-Allow-Origin: " : "", origin ? origin : "", origin ? "\r\n" : "", extra ? extra : "");
    send(fd, head, (size_t)n, MSG_NOSIGNAL);
    if (body) send(fd, body, strlen(body), MSG_NOSIGNAL);
}

static void *serve(void *arg) {
    conn *c = arg; server *s = c->s; int fd = c->fd;
    char head[16384], method[16], target[8192], origin[512], host[256], url[8500];
    size_t len = 0; ssize_t r;
    free(c);
    while (len < sizeof head - 1 && (r = recv(fd, head + len, sizeof head - 1 - len, 0)) > 0) {
        len += (size_t)r; head[len] = 0;
        if (strstr(head, "\r\n\r\n")) break;
    }
    head[len] = 0;
    if (sscanf(head, "%15s %8191s", method, target) != 2) reply(fd, 400, NULL, NULL, NULL);
    else if (!header(head, "Origin", origin, sizeof origin) || !origin_allowed(s, origin)) {
        logf_("WebServer: request refused, origin not allowed: %s", header(head, "Origin", origin, sizeof origin) ? origin : "(none)");
        reply(fd, 403, NULL, NULL, "{\"error\":\"origin not allowed\"}");
    } else if (!strcmp(method, "OPTIONS"))
        reply(fd, 204, origin, "Access-Control-Allow-Methods: GET, POST, OPTIONS\r\nAccess-Control-Allow-Headers: *\r\n", NULL);
    else {
        if (!header(head, "Host", host, sizeof host)) snprintf(host, sizeof host, "127.0.0.1:%d", s->port);
        snprintf(url, sizeof url, "http://%s%s", host, target);
        pending *p = calloc(1, sizeof *p);
        pthread_mutex_init(&p->m, NULL); pthread_cond_init(&p->c, NULL);
        p->refs = 2; /* this thread and the app's callback */
        logf_("WebServer: request %s %s", method, target);
        s->handler(s->state, (intptr_t)p, on_success, on_error, (request_t){ 0, (intptr_t)url });
        struct timespec until; clock_gettime(CLOCK_REALTIME, &until); until.tv_sec += REPLY_TIMEOUT_S;
        pthread_mutex_lock(&p->m);
        while (!p->done && pthread_cond_timedwait(&p->c, &p->m, &until) != ETIMEDOUT) {}
        if (!p->done) { p->done = 1; p->status = 504; p->body = strdup("{\"error\":\"no response from the app\"}"); }
        int status = p->status; char *body = strdup(p->body);
        pthread_mutex_unlock(&p->m);
        release(p);
        reply(fd, status, origin, NULL, body);
        logf_("WebServer: response %d state: %s", status, status == 200 ? "success" : "error");
        free(body);
    }
    close(fd);
    server_release(s);
    return NULL;
}

static void *accept_loop(void *arg) {
    server *s = arg; int fd; pthread_t t;
    while ((fd = accept(s->fd, NULL, NULL)) >= 0) {
        conn *c = malloc(sizeof *c); c->s = s; c->fd = fd;
        __atomic_add_fetch(&s->refs, 1, __ATOMIC_ACQ_REL);
        if (pthread_create(&t, NULL, serve, c)) { close(fd); free(c); server_release(s); } else pthread_detach(t);
    }
    return NULL;
}

uint32_t kmc_web_start_server(int16_t port, const char **origins, size_t n, int is_femto, const char *app_instance_id,
                              request_handler handler, intptr_t request_state, intptr_t *server_handle) {
    (void)is_femto; (void)app_instance_id;
    if (!handler || !server_handle || (n && !origins)) return fail(ARG_NULL, "null argument");
    int fd = socket(AF_INET, SOCK_STREAM, 0), one = 1;
    struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons((uint16_t)port), .sin_addr.s_addr = htonl(INADDR_LOOPBACK) };
    setsockopt(fd, SOL_SOCKET, SO_REUSEADDR, &one, sizeof one);
    if (fd < 0 || bind(fd, (struct sockaddr *)&a, sizeof a) || listen(fd, 16)) {
        char msg[128]; snprintf(msg, sizeof msg, "cannot listen on 127.0.0.1:%d: %s", port, strerror(errno));
        if (fd >= 0) close(fd);
        logf_("WebServer: %s", msg);
        return fail(SERVER_START, msg);
    }
    server *s = calloc(1, sizeof *s);
    s->fd = fd; s->refs = 1; s->port = port; s->handler = handler; s->state = request_state; s->n = n;
    s->origins = calloc(n ? n : 1, sizeof *s->origins);
    for (size_t i = 0; i < n; i++) s->origins[i] = strdup(origins[i] ? origins[i] : "");
    if (pthread_create(&s->thread, NULL, accept_loop, s)) { close(fd); server_release(s); return fail(SERVER_START, "no thread"); }
    logf_("WebServer: listening on 127.0.0.1:%d", port);
    *server_handle = (intptr_t)s;
    return ok();
}

uint32_t kmc_web_stop_server(intptr_t handle, int is_femto) {
    (void)is_femto;
    server *s = (server *)handle;
    if (!s) return fail(ARG_NULL, "null server handle");
    shutdown(s->fd, SHUT_RDWR);
    pthread_join(s->thread, NULL);
    close(s->fd);
    logf_("WebServer: stopped 127.0.0.1:%d", s->port);
    server_release(s);
    return ok();
}
