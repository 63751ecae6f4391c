# Builds the binding, its stand-ins, the example and the tests into build/.
MCS = mcs -nowarn:618 -pkg:gtk-sharp-2.0
GTK = `pkg-config --cflags --libs gtk+-2.0`
B = build
RUN = cd $(B) && LD_LIBRARY_PATH=. xvfb-run -a

all: $(B)/libgtkhtml-3.0.so $(B)/libgnomeprint-2-2.so $(B)/gtkhtml-sharp.dll $(B)/example.exe $(B)/tests.dll

$(B)/lib%.so:
	mkdir -p $(B)
	gcc -shared -fPIC -Wall -Wno-deprecated-declarations -o $@ $< $(GTK)

$(B)/libgtkhtml-3.0.so: stubs/gtkhtml.c
$(B)/libgnomeprint-2-2.so: stubs/gnomeprint.c

$(B)/gnome-sharp.dll: $(shell find stubs -name '*.cs')
	mkdir -p $(B)
	$(MCS) -target:library -out:$@ $^

$(B)/gtkhtml-sharp.dll: $(shell find src -name '*.cs') $(B)/gnome-sharp.dll
	$(MCS) -target:library -out:$@ -r:$(B)/gnome-sharp.dll $(filter %.cs,$^)

$(B)/example.exe: $(wildcard examples/*.cs) $(B)/gtkhtml-sharp.dll
	$(MCS) -out:$@ -r:$(B)/gtkhtml-sharp.dll $(filter %.cs,$^)

$(B)/tests.dll: $(wildcard tests/*.cs) $(B)/gtkhtml-sharp.dll
	$(MCS) -target:library -out:$@ -pkg:nunit -r:$(B)/gtkhtml-sharp.dll -r:$(B)/gnome-sharp.dll $(filter %.cs,$^)

check: all
	$(RUN) nunit-console -nologo tests.dll

run: all
	$(RUN) mono example.exe

clean:
	rm -rf $(B)

.PHONY: all check run clean
