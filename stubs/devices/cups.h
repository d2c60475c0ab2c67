/*
 * Shared by the stand-ins that look at the system's print queues (Drawcash,
 * winspool): CUPS's destinations through libcups.so.2, loaded when first
 * needed (no build-time dependency).  Included by each stand-in's .c file.
 */
#include <dlfcn.h>
#include <stddef.h>

typedef struct {
    char *name, *value;
} cups_option_t;

typedef struct {
    char *name, *instance;
    int is_default;
    int num_options;
    cups_option_t *options;
} cups_dest_t;

static struct {
    int loaded;
    int (*get_dests)(cups_dest_t **dests);
    cups_dest_t *(*get_dest)(const char *name, const char *instance, int num_dests, cups_dest_t *dests);
    void (*set_dests)(int num_dests, cups_dest_t *dests);
    void (*free_dests)(int num_dests, cups_dest_t *dests);
} cups;

/* 1 when libcups is there */
static inline int cups_load(void)
{
    if (!cups.loaded) {
        void *lib = dlopen("libcups.so.2", RTLD_NOW);
        cups.loaded = lib != NULL ? 1 : -1;
        if (lib != NULL) {
            cups.get_dests = (int (*)(cups_dest_t **))dlsym(lib, "cupsGetDests");
            cups.get_dest = (cups_dest_t * (*)(const char *, const char *, int, cups_dest_t *))dlsym(lib, "cupsGetDest");
            cups.set_dests = (void (*)(int, cups_dest_t *))dlsym(lib, "cupsSetDests");
            cups.free_dests = (void (*)(int, cups_dest_t *))dlsym(lib, "cupsFreeDests");
            if (!cups.get_dests || !cups.get_dest || !cups.set_dests || !cups.free_dests)
                cups.loaded = -1;
        }
    }
    return cups.loaded == 1;
}

/* 1 when the named print queue exists */
static inline int cups_has_printer(const char *name)
{
    cups_dest_t *dests;
    if (name == NULL || *name == '\0' || !cups_load())
        return 0;
    int n = cups.get_dests(&dests);
    int found = cups.get_dest(name, NULL, n, dests) != NULL;
    cups.free_dests(n, dests);
    return found;
}
