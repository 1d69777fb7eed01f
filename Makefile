all: SnapShot.dll libcoredll.so

deps:
	apt-get install -y mono-mcs libmono-system-drawing4.0-cil libcairo2-dev xvfb xauth

SnapShot.dll: src/SnapShot.cs
	mcs -t:library -r:System.Drawing -out:$@ $<

libcoredll.so: stubs/coredll.c
	gcc -shared -fPIC -o $@ $< -lcairo -lX11 -lgdiplus

test: all
	mcs -r:SnapShot.dll -r:System.Drawing -out:Test.exe test/Test.cs
	xvfb-run -a mono Test.exe
