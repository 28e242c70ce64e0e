#!/usr/bin/env python3
"""Builds the server stand-in's packages into files/ from the folders under ../packages/.

A source "NAME.exe.products" becomes the installer NAME.exe: the installer stand-in
(../bin/installer.exe) followed by the product list. Any other "NAME.products" becomes NAME holding
the product list alone (the .msi that msiexec hands the stand-in). "NAME.sql" becomes the SQLite
database NAME. Other files are taken as they are. The beta package is the released one with the
files of beta/ in their place. The database installers of databases/<SDK version>/ are served one by
one, for the SDK-database service.
"""
import io
import os
import sqlite3
import tempfile
import zipfile

HERE = os.path.dirname(os.path.abspath(__file__))
PACKAGES = os.path.join(os.path.dirname(HERE), "packages")
INSTALLER = os.path.join(os.path.dirname(HERE), "bin", "installer.exe")

ZIPS = {
    "packages.vendor.example/released/idS.archiv.zip": ["released"],
    "packages.vendor.example/beta/idS.archiv.zip": ["released", "beta"],
    "packages.vendor.example/passport/passport.archiv.zip": ["passport"],
}
SINGLE = {
    "updates.vendor.example/idS-updater/idS-Updater_StartUp.exe": "updater/idS-Updater_StartUp.exe.products",
}


def built(path):
    """The target name and content of one source file."""
    name = os.path.basename(path)
    with open(path, "rb") as source:
        data = source.read()
    if name.endswith(".products"):
        name = name[:-len(".products")]
        if name.endswith(".exe"):
            with open(INSTALLER, "rb") as installer:
                data = installer.read() + b"\n" + data
    elif name.endswith(".sql"):
        name = name[:-len(".sql")]
        with tempfile.TemporaryDirectory() as folder:
            database = os.path.join(folder, name)
            with sqlite3.connect(database) as connection:
                connection.executescript(data.decode())
            connection.close()
            with open(database, "rb") as result:
                data = result.read()
    return name, data


def tree(folders):
    """Relative target path to content, for the files of the folders; later folders win."""
    files = {}
    for folder in folders:
        root = os.path.join(PACKAGES, folder)
        for directory, _, names in os.walk(root):
            for source in names:
                name, data = built(os.path.join(directory, source))
                files[os.path.relpath(os.path.join(directory, name), root)] = data
    return files


def write(target, data):
    path = os.path.join(HERE, "files", target)
    os.makedirs(os.path.dirname(path), exist_ok=True)
    with open(path, "wb") as result:
        result.write(data)


def main():
    for target, folders in ZIPS.items():
        buffer = io.BytesIO()
        with zipfile.ZipFile(buffer, "w", zipfile.ZIP_DEFLATED) as archive:
            for name, data in sorted(tree(folders).items()):
                archive.writestr(name, data)
        write(target, buffer.getvalue())
    for target, source in SINGLE.items():
        write(target, built(os.path.join(PACKAGES, source))[1])
    for name, data in tree(["databases"]).items():
        write(os.path.join("packages.vendor.example", "databases", name), data)


if __name__ == "__main__":
    main()
