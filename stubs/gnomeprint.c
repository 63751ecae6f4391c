/* Stand-in for libgnomeprint, which can't be had here: only the GObject type
 * GnomePrintContext, so that a print context can be made and handed on. A printer
 * is a device: nothing is printed. */
#include <glib-object.h>

typedef struct { GObject parent; } GnomePrintContext;
typedef struct { GObjectClass parent_class; } GnomePrintContextClass;

G_DEFINE_TYPE (GnomePrintContext, gnome_print_context, G_TYPE_OBJECT)

static void
gnome_print_context_init (GnomePrintContext *context)
{
}

static void
gnome_print_context_class_init (GnomePrintContextClass *klass)
{
}
