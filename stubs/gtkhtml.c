/* Stand-in for the native GtkHTML 3.0 library, which can't be had here. It is a
 * renderer and is not rebuilt: it registers GtkHTML (a GtkLayout) and
 * GtkHTMLEmbedded (a GtkBin) with their signals, keeps the document as the text
 * written to it, and neither parses, lays out nor draws it. It emits load_done
 * itself; the other signals come from clicks, keys, editing and layout in the
 * real widget, and here only from whoever emits them. */
#include <gtk/gtk.h>

typedef struct { GtkLayout layout; GString *document; } GtkHTML;
typedef struct { GtkLayoutClass parent_class; } GtkHTMLClass;
typedef struct { GtkBin bin; } GtkHTMLEmbedded;
typedef struct { GtkBinClass parent_class; } GtkHTMLEmbeddedClass;

typedef enum { GTK_HTML_STREAM_OK, GTK_HTML_STREAM_ERROR } GtkHTMLStreamStatus;
typedef struct _GtkHTMLStream GtkHTMLStream;
typedef char *(*GtkHTMLStreamTypesFunc) (GtkHTMLStream *stream, gpointer user_data);
typedef void (*GtkHTMLStreamWriteFunc) (GtkHTMLStream *stream, const gchar *buffer, size_t size, gpointer user_data);
typedef void (*GtkHTMLStreamCloseFunc) (GtkHTMLStream *stream, GtkHTMLStreamStatus status, gpointer user_data);
typedef gboolean (*GtkHTMLSaveReceiverFn) (gpointer engine, const gchar *data, size_t len, gpointer user_data);
typedef void (*GtkHTMLPrintCallback) (GtkHTML *html, gpointer print_context, gdouble x, gdouble y,
				      gdouble width, gdouble height, gpointer user_data);

struct _GtkHTMLStream {
	GtkHTMLStreamTypesFunc types_func;
	GtkHTMLStreamWriteFunc write_func;
	GtkHTMLStreamCloseFunc close_func;
	gpointer user_data;
};

G_DEFINE_TYPE (GtkHTML, gtk_html, GTK_TYPE_LAYOUT)
G_DEFINE_TYPE (GtkHTMLEmbedded, gtk_html_embedded, GTK_TYPE_BIN)

static void
gtk_html_init (GtkHTML *html)
{
	html->document = g_string_new ("");
}

static void
gtk_html_finalize (GObject *object)
{
	g_string_free (((GtkHTML *) object)->document, TRUE);
	G_OBJECT_CLASS (gtk_html_parent_class)->finalize (object);
}

/* A NULL marshaller gives GLib's generic one, which hands the C values on as declared. */
#define SIGNAL(name, ret, n, ...) \
	g_signal_new (name, G_TYPE_FROM_CLASS (klass), G_SIGNAL_RUN_LAST, 0, NULL, NULL, NULL, ret, n, ##__VA_ARGS__)

static void
gtk_html_class_init (GtkHTMLClass *klass)
{
	G_OBJECT_CLASS (klass)->finalize = gtk_html_finalize;
	SIGNAL ("load_done", G_TYPE_NONE, 0);
	SIGNAL ("link_clicked", G_TYPE_NONE, 1, G_TYPE_STRING);
	SIGNAL ("url_requested", G_TYPE_NONE, 2, G_TYPE_STRING, G_TYPE_POINTER);
	SIGNAL ("redirect", G_TYPE_NONE, 2, G_TYPE_STRING, G_TYPE_INT);
	SIGNAL ("submit", G_TYPE_NONE, 3, G_TYPE_STRING, G_TYPE_STRING, G_TYPE_STRING);
	SIGNAL ("object_requested", G_TYPE_BOOLEAN, 1, G_TYPE_OBJECT);
	SIGNAL ("current_paragraph_style_changed", G_TYPE_NONE, 1, G_TYPE_INT);
	SIGNAL ("current_paragraph_alignment_changed", G_TYPE_NONE, 1, G_TYPE_INT);
	SIGNAL ("current_paragraph_indentation_changed", G_TYPE_NONE, 1, G_TYPE_INT);
	SIGNAL ("insertion_font_style_changed", G_TYPE_NONE, 1, G_TYPE_INT);
	SIGNAL ("insertion_color_changed", G_TYPE_NONE, 1, G_TYPE_POINTER);
	SIGNAL ("scroll", G_TYPE_NONE, 3, GTK_TYPE_ORIENTATION, GTK_TYPE_SCROLL_TYPE, G_TYPE_FLOAT);
	SIGNAL ("cursor_move", G_TYPE_NONE, 2, GTK_TYPE_DIRECTION_TYPE, G_TYPE_INT);
	SIGNAL ("command", G_TYPE_BOOLEAN, 1, G_TYPE_INT);
}

static void
gtk_html_embedded_init (GtkHTMLEmbedded *embedded)
{
}

static void
gtk_html_embedded_class_init (GtkHTMLEmbeddedClass *klass)
{
	SIGNAL ("draw_gdk", G_TYPE_NONE, 4, G_TYPE_POINTER, G_TYPE_POINTER, G_TYPE_INT, G_TYPE_INT);
	SIGNAL ("draw_print", G_TYPE_NONE, 1, G_TYPE_POINTER);
}

GtkWidget *
gtk_html_new (void)
{
	return g_object_new (gtk_html_get_type (), NULL);
}

GtkWidget *
gtk_html_embedded_new (char *classid, char *name, char *type, char *data, int width, int height)
{
	return g_object_new (gtk_html_embedded_get_type (), NULL);
}

GtkHTMLStream *
gtk_html_stream_new (GtkHTML *html, GtkHTMLStreamTypesFunc types_func, GtkHTMLStreamWriteFunc write_func,
		     GtkHTMLStreamCloseFunc close_func, gpointer user_data)
{
	GtkHTMLStream *stream = g_new (GtkHTMLStream, 1);

	stream->types_func = types_func;
	stream->write_func = write_func;
	stream->close_func = close_func;
	stream->user_data = user_data;
	return stream;
}

void
gtk_html_stream_write (GtkHTMLStream *stream, const gchar *buffer, size_t size)
{
	stream->write_func (stream, buffer, size, stream->user_data);
}

void
gtk_html_stream_close (GtkHTMLStream *stream, GtkHTMLStreamStatus status)
{
	stream->close_func (stream, status, stream->user_data);
	g_free (stream);
}

/* The binding's types function gives back one g_strdup'd string, which the caller frees. */
char *
gtk_html_stream_get_types (GtkHTMLStream *stream)
{
	return stream->types_func ? stream->types_func (stream, stream->user_data) : NULL;
}

static void
document_write (GtkHTMLStream *stream, const gchar *buffer, size_t size, gpointer html)
{
	g_string_append_len (((GtkHTML *) html)->document, buffer, size);
}

static void
document_close (GtkHTMLStream *stream, GtkHTMLStreamStatus status, gpointer html)
{
	g_signal_emit_by_name (html, "load_done");
}

GtkHTMLStream *
gtk_html_begin (GtkHTML *html)
{
	g_string_truncate (html->document, 0);
	return gtk_html_stream_new (html, NULL, document_write, document_close, html);
}

/* There is no engine here: the receiver gets NULL for it and the whole document at once. */
gboolean
gtk_html_save (GtkHTML *html, GtkHTMLSaveReceiverFn receiver, gpointer data)
{
	return receiver (NULL, html->document->str, html->document->len, data);
}

/* A printer is a device: nothing is printed. The document is taken to fit on one A4
 * page, in points, with y measured from the page's top: the header band lies at its
 * top and the footer band at its foot, each as wide as the page. */
#define PAGE_WIDTH 595.0
#define PAGE_HEIGHT 842.0

void
gtk_html_print_with_header_footer (GtkHTML *html, gpointer print_context, gdouble header_height, gdouble footer_height,
				   GtkHTMLPrintCallback header_print, GtkHTMLPrintCallback footer_print, gpointer user_data)
{
	header_print (html, print_context, 0, 0, PAGE_WIDTH, header_height, user_data);
	footer_print (html, print_context, 0, PAGE_HEIGHT - footer_height, PAGE_WIDTH, footer_height, user_data);
}
