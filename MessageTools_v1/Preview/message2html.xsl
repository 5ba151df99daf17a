<?xml version="1.0" encoding="UTF-8"?>
<!-- Preview of a message as plain HTML: each element by its name, with its attributes and text,
     nested as in the message. Coded values show their display name (DN) beside the code (V). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="UTF-8" indent="yes"/>

  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="local-name(*)"/></title>
      </head>
      <body>
        <xsl:apply-templates select="*"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="*">
    <div style="margin-left:1em">
      <b><xsl:value-of select="local-name()"/></b>
      <xsl:for-each select="@*[namespace-uri() != 'http://www.w3.org/2001/XMLSchema-instance']">
        <xsl:text> </xsl:text>
        <i><xsl:value-of select="local-name()"/></i>=<xsl:value-of select="."/>
      </xsl:for-each>
      <xsl:if test="normalize-space(text())">
        <xsl:text>: </xsl:text>
        <xsl:value-of select="normalize-space(text())"/>
      </xsl:if>
      <xsl:apply-templates select="*"/>
    </div>
  </xsl:template>
</xsl:stylesheet>
