# make test   builds the program, its tests and the unit stand-in's shim, and runs every test
# make start  starts the unit stand-in (stubs/unit.py) and the program; UNIT="--firmware 2.5" passes options to it
APP = src/bin/Debug
SHIM = $(CURDIR)/stubs/ptyioctl.so
UNIT =

build: stubs/ptyioctl.so
	xbuild /nologo /v:minimal tests/PDMS.Tests.csproj

stubs/ptyioctl.so: stubs/ptyioctl.c
	gcc -shared -fPIC -o $@ $< -ldl

test: build
	cd tests/bin/Debug && LD_PRELOAD=$(SHIM) MONO_IOMAP=all nunit-console -nologo -noshadow PDMS.Tests.dll

start: build
	cd $(APP) && { python3 $(CURDIR)/stubs/unit.py $(UNIT) & unit=$$!; sleep 1; LD_PRELOAD=$(SHIM) MONO_IOMAP=all mono PDMS.exe; kill $$unit; }

.PHONY: build test start
